using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// This class has got all information about a table.
/// </summary>
public class TableDetail
{
	/// <summary>
	/// Information related to pots.
	/// </summary>
	public long[] pots;

	/// <summary>
	/// It represents the minimum number of players required.
	/// </summary>
	public int minNoOfPlayers;

	/// <summary>
	/// It represents the play interval.
	/// </summary>
	public int playInterval;

	/// <summary>
	/// It contains the list of names of the community cards.
	/// </summary>
	public List<string> communityCards;

	/// <summary>
	/// An array of the players sitting in this table.
	/// </summary>
	public Player[] players;

	/// <summary>
	/// It indicates the seat number of the player who is dealer.
	/// </summary>
	public int dealerSeatNo;

	/// <summary>
	/// It contains the seat number of the player who can play his turn.
	/// </summary>
	public int curPlayerSeatNo;

	/// <summary>
	/// It defines the duration for which a player can sit on a turn.
	/// </summary>
	public int curPlayerDuration;

	/// <summary>
	/// The total pot amount.
	/// </summary>
	public long totPotAmt;

	/// <summary>
	/// The table.
	/// </summary>
	public Table table;

	/// <summary>
	/// Converts fromJson to <see cref="TableDetail"/>.
	/// </summary>
	/// <returns>The <see cref="TableDetail"/>.</returns>
	/// <param name="jsonData">Json dat.</param>
	public static TableDetail fromJson(Dictionary<string, object> jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		// Every key is optional here; an absent key leaves the field at its default (0, false or
		// null) rather than failing.
		TableDetail data = new TableDetail ();
		if (jsonData.ContainsKey("pots") && jsonData["pots"] != null) {
			// Numbers in this dictionary arrive boxed as long, so each pot is unboxed with a
			// direct long cast; a boxed int or double here would throw InvalidCastException.
			data.pots = new long[((List<object>)jsonData["pots"]).Count];
			for (int i = 0; i < data.pots.Length; i++) {
				data.pots[i] = (long)((List<object>)jsonData["pots"])[i];
			}
		}
		// The table is always created, even when no table keys are present, so callers can read
		// data.table without a null check.
		data.table = new Table ();
		if (jsonData.ContainsKey("speed")) {
			data.table.speed = (string)jsonData ["speed"];
		}
		if (jsonData.ContainsKey("totPotAmt")) {
			data.totPotAmt = (long)jsonData ["totPotAmt"];
		}
		if (jsonData.ContainsKey("minNoOfPlayers")) {
			// Integer fields are unboxed as long first and then narrowed to int; a direct (int)
			// cast on a boxed long would throw. Values above int.MaxValue wrap silently.
			data.minNoOfPlayers = (int)(long)jsonData ["minNoOfPlayers"];
		}
		if (jsonData.ContainsKey("playInterval")) {
			data.playInterval = (int)(long)jsonData ["playInterval"];
		}
		if (jsonData.ContainsKey("tableId")) {
			data.table.tableId = (int)(long)jsonData ["tableId"];
		}
		if (jsonData.ContainsKey("tableName")) {
			data.table.tableName = (string)jsonData ["tableName"];
		}
		if (jsonData.ContainsKey("bigBlind")) {
			data.table.bigBlind = (long)jsonData ["bigBlind"];
		}
		if (jsonData.ContainsKey("smallBlind")) {
			data.table.smallBlind = (long)jsonData ["smallBlind"];
		}
		if (jsonData.ContainsKey("minBuyIn")) {
			data.table.minBuyIn = (long)jsonData ["minBuyIn"];
		}
		if (jsonData.ContainsKey("maxBuyIn")) {
			data.table.maxBuyIn = (long)jsonData ["maxBuyIn"];
		}
		if (jsonData.ContainsKey("isSitNgo")) {
			data.table.isSitNgo = (bool)jsonData ["isSitNgo"];
		}
		if (jsonData.ContainsKey("tournamentStarted")) {
			data.table.tournamentStarted = (bool)jsonData ["tournamentStarted"];
		}
		if (jsonData.ContainsKey("entryFee")) {
			data.table.entryFee = (long)jsonData ["entryFee"];
		}
		if (jsonData.ContainsKey("dealerFee")) {
			data.table.dealerFee = (long)jsonData ["dealerFee"];
		}
		if (jsonData.ContainsKey("totNoOfSeats")) {
			data.table.totNoOfSeats = (int)(long)jsonData ["totNoOfSeats"];
		}
		if (jsonData.ContainsKey("tableNo")) {
			data.table.tableNo = (int)(long)jsonData ["tableNo"];
		}
		if (jsonData.ContainsKey("casinoNo")) {
			data.table.casinoNo = (int)(long)jsonData ["casinoNo"];
		}

		if (jsonData.ContainsKey("blindBetLimit")) {
			data.table.blindBetLimit = (long)jsonData ["blindBetLimit"];
		}

		if (jsonData.ContainsKey("potLimit")) {
			data.table.potLimit = (long)jsonData ["potLimit"];
		}

		if (jsonData.ContainsKey("ownerId")) {
			data.table.ownerId = (string)jsonData ["ownerId"];
		}
		// The community card list is always created, so it is empty rather than null when the key
		// is absent.
		data.communityCards = new List<string> ();
		if (jsonData.ContainsKey("communityCards")) {
			// Unlike pots, this key is not checked for a null value; a null "communityCards" entry
			// throws NullReferenceException here.
			for (int i = 0; i < ((List<object>)jsonData["communityCards"]).Count; i++) {
				data.communityCards.Add((string)((List<object>)jsonData["communityCards"])[i]);
			}
		}
		if (jsonData.ContainsKey("players")) {
			data.players = new Player[((List<object>)jsonData["players"]).Count];
			for (int i = 0; i < data.players.Length; i++) {
				// A player entry that is not a dictionary becomes null through the "as" cast, so
				// the array may hold null slots.
				data.players[i] = Player.fromJson(((List<object>)jsonData["players"])[i] as Dictionary<string, object>);
			}
		}

		if (jsonData.ContainsKey("dealerSeatNo")) {
			data.dealerSeatNo = (int)(long)jsonData ["dealerSeatNo"];
		}

		if (jsonData.ContainsKey("curPlayerSeatNo")) {
			data.curPlayerSeatNo = (int)(long)jsonData ["curPlayerSeatNo"];
		}

		if (jsonData.ContainsKey("curPlayerDuration")) {
			data.curPlayerDuration = (int)(long)jsonData ["curPlayerDuration"];
		}

		return data;
	}

	/// <summary>
	/// Converts fromLitJson to <see cref="TableDetail"/>.
	/// </summary>
	/// <returns>The <see cref="TableDetail"/>.</returns>
	/// <param name="jsonData">Json data.</param>
	public static TableDetail fromLitJson(JsonData jsonData)
	{
		// Null check
		if (jsonData == null) {
			return null;
		}

		TableDetail data = new TableDetail ();
		// Every key read inside this block is required; the first missing or mistyped key throws
		// and stops parsing.
		try{
			if (jsonData.ContainsKey("pots") && jsonData["pots"] != null) {
				data.pots = new long[jsonData["pots"].Count];
				for (int i = 0; i < data.pots.Length; i++) {
					data.pots[i] = (long)jsonData["pots"][i];
				}
			}
			// Unlike fromJson, this path never reads "speed", "blindBetLimit" or "potLimit", so
			// those table fields stay at their defaults.
			data.table = new Table ();
			data.minNoOfPlayers = (int)jsonData ["minNoOfPlayers"];
			data.playInterval = (int)jsonData ["playInterval"];
			data.table.tableId = (int)jsonData ["tableId"];
			data.table.tableName = (string)jsonData ["tableName"];
			data.table.bigBlind = (long)jsonData ["bigBlind"];
			data.table.smallBlind = (long)jsonData ["smallBlind"];
			data.table.minBuyIn = (long)jsonData ["minBuyIn"];
			data.table.maxBuyIn = (long)jsonData ["maxBuyIn"];
			data.table.isSitNgo = (bool)jsonData ["isSitNgo"];
			data.table.tournamentStarted = (bool)jsonData ["tournamentStarted"];
			data.table.entryFee = (long)jsonData ["entryFee"];
			data.table.dealerFee = (long)jsonData ["dealerFee"];
			data.table.totNoOfSeats = (int)jsonData ["totNoOfSeats"];
			data.table.tableNo = (int)jsonData ["tableNo"];
			data.table.casinoNo = (int)jsonData ["casinoNo"];
			data.table.ownerId = (string)jsonData ["ownerId"];
			data.communityCards = new List<string> ();
			if (jsonData.ContainsKey("communityCards")) {
				for (int i = 0; i < jsonData["communityCards"].Count; i++) {
					data.communityCards.Add((string)jsonData["communityCards"][i]);
				}
			}
			if (jsonData.ContainsKey("players")) {
				data.players = new Player[jsonData["players"].Count];
				for (int i = 0; i < data.players.Length; i++) {
					data.players[i] = Player.fromLitJson(jsonData["players"][i] as JsonData);
				}
			}

			data.dealerSeatNo = (int)jsonData ["dealerSeatNo"];
			data.curPlayerSeatNo = (int)jsonData ["curPlayerSeatNo"];
			data.curPlayerDuration = (int)jsonData ["curPlayerDuration"];
		} catch(System.Exception e){
			// The exception is only logged, and the partly filled object is still returned, so
			// fields after the failing key keep their defaults.
			Debug.Log (e.Message + "\n" + e.StackTrace);
		}
		return data;
	}
}
