using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// This class has all information of next turn.
/// </summary>
public class NextTurn
{
	/// <summary>
	/// Information related to pots.
	/// </summary>
	public long[] pots;
	
	/// <summary>
	/// It contains the list of names of the community cards.
	/// </summary>
	public List<string> communityCards;
	
	/// <summary>
	/// An player just played his turn.
	/// </summary>
	public Player prevPlayer;
		
	/// <summary>
	/// An a player who can play the next turn.
	/// </summary>
	public Player nextPlayer;
	
	/// <summary>
	/// An integer value representing minimum bet.
	/// </summary>
	public long minBet;
	
	/// <summary>
	/// An integer value representing maximum bet.
	/// </summary>
	public long maxBet;
	
	/// <summary>
	/// An integer value representing the duration of the turn.
	/// </summary>
	public int duration;
	
	/// <summary>
	/// An integer value representing the seat number of the player who is dealer.
	/// </summary>
	public int dealerSeatNo;
	
	/// <summary>
	/// The total pot amount.
	/// </summary>
	public long totPotAmt;
	
	/// <summary>
	/// It contains the list of card names of current player(self).
	/// </summary>
	public string[] curPlayerHand;

	/// <summary>
	/// The amount in the current player's hand.
	/// </summary>
	public long curPlayerChipsInHand;

	/// <summary>
	/// The hand strength.
	/// </summary>
	public double handStrength;

	/// <summary>
	/// The side show.
	/// </summary>
	public SideShow sideShow;

	/// <summary>
	/// Converts fromJson to <see cref="NextTurn"/>.
	/// </summary>
	/// <returns>The <see cref="NextTurn"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static NextTurn fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// Every key is optional; absent fields keep their defaults.
		NextTurn data = new NextTurn ();
		if (jsonData.ContainsKey("pots") && jsonData["pots"] != null) {
			data.pots = new long[((List<object>)jsonData["pots"]).Count];
			for (int i = 0; i < data.pots.Length; i++) {
				data.pots[i] = (long)((List<object>)jsonData["pots"])[i];
			}
		}

		if (jsonData.ContainsKey("minBet")) {
			data.minBet = (long)jsonData ["minBet"];
		}

		if (jsonData.ContainsKey("maxBet")) {
			data.maxBet = (long)jsonData ["maxBet"];
		}

		if (jsonData.ContainsKey("totPotAmt")) {
			data.totPotAmt = (long)jsonData ["totPotAmt"];
		}

		if (jsonData.ContainsKey("duration")) {
			data.duration = (int)(long)jsonData ["duration"];
		}

		if (jsonData.ContainsKey("dealerSeatNo")) {
			data.dealerSeatNo = (int)(long)jsonData ["dealerSeatNo"];
		}

		if (jsonData.ContainsKey("prevPlayer")) {
			// A missing key leaves the player null; a value that is not a dictionary also gives
			// null through the "as" cast.
			data.prevPlayer = Player.fromJson(jsonData["prevPlayer"] as Dictionary<string, object>);
		}
		if (jsonData.ContainsKey("nextPlayer")) {
			data.nextPlayer = Player.fromJson(jsonData["nextPlayer"] as Dictionary<string, object>);
		}

		if (jsonData.ContainsKey("curPlayerChipsInHand")) {
			data.curPlayerChipsInHand = (long)jsonData ["curPlayerChipsInHand"];
		}

		if (jsonData.ContainsKey("handStrength")) {
			// The value must be boxed as double; a boxed long makes this cast throw.
			data.handStrength = (double)jsonData [ "handStrength"];
		}

		if (jsonData.ContainsKey("curPlayerHand") && jsonData["curPlayerHand"] != null) {
			data.curPlayerHand = new string[((List<object>)jsonData["curPlayerHand"]).Count];
			for (int i = 0; i < data.curPlayerHand.Length; i++) {
				data.curPlayerHand[i] = (string)((List<object>)jsonData["curPlayerHand"])[i];
			}
		}

		// The community card list is always created and is empty rather than null when the key is
		// absent or null.
		data.communityCards = new List<string> ();
		if (jsonData.ContainsKey("communityCards") && jsonData["communityCards"] != null) {
			for (int i = 0; i < ((List<object>)jsonData["communityCards"]).Count; i++) {
				data.communityCards.Add((string)((List<object>)jsonData["communityCards"])[i]);
			}
		}

		// A non-dictionary value reaches SideShow.fromJson as null.
		if (jsonData.ContainsKey("sideShow")) {
			data.sideShow = SideShow.fromJson(jsonData ["sideShow"] as Dictionary<string, object>);
		}
		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="NextTurn"/>.
	/// </summary>
	/// <returns>The <see cref="NextTurn"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static NextTurn fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		NextTurn data = new NextTurn ();
		if (jsonData.ContainsKey("pots") && jsonData["pots"] != null) {
			data.pots = new long[jsonData["pots"].Count];
			for (int i = 0; i < data.pots.Length; i++) {
				data.pots[i] = (long)jsonData["pots"][i];
			}
		}
		// From here on every key is required, so a missing one throws; only pots, curPlayerHand
		// and communityCards are optional.
		data.minBet = (long)jsonData ["minBet"];
		data.maxBet = (long)jsonData ["maxBet"];
	    data.totPotAmt = (long)jsonData ["totPotAmt"];
		data.duration = (int)jsonData ["duration"];
		data.dealerSeatNo = (int)jsonData ["dealerSeatNo"];
		// The indexer throws on a missing key before Player.fromLitJson is called.
		data.prevPlayer = Player.fromLitJson(jsonData["prevPlayer"]);
		data.nextPlayer = Player.fromLitJson(jsonData["nextPlayer"]);
		data.curPlayerChipsInHand = (long)jsonData ["curPlayerChipsInHand"];
		data.handStrength = (double)jsonData [ "handStrength"];

		if (jsonData.ContainsKey("curPlayerHand") && jsonData["curPlayerHand"] != null) {
			data.curPlayerHand = new string[jsonData["curPlayerHand"].Count];
			for (int i = 0; i < data.curPlayerHand.Length; i++) {
				data.curPlayerHand[i] = (string)jsonData["curPlayerHand"][i];
			}
		}

		data.communityCards = new List<string> ();
		if (jsonData.ContainsKey("communityCards") && jsonData["communityCards"] != null) {
			for (int i = 0; i < jsonData["communityCards"].Count; i++) {
				data.communityCards.Add((string)jsonData["communityCards"][i]);
			}
		}
		
		data.sideShow = SideShow.fromLitJson(jsonData ["sideShow"]);
		return data;
	}
}
