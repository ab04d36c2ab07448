using System;
using System.Collections.Generic;

/// <summary>
/// The state of the hand at the table this player has joined. Seat 0 means the player is not seated.
/// </summary>
public class GameState
{
	public string userId;
	public int thisPlayerSeatNo;
	public int nextTurnSeatNo;
	public int dealerSeatNo;
	public int shiftPosition;
	public int activePlayerCount;
	public Dictionary<int, Player> allottedSeats = new Dictionary<int, Player>();
	public Dictionary<string, int> playerSeatNo = new Dictionary<string, int>();
	public List<NewBuddy> buddyRequests = new List<NewBuddy>();
	public List<string> communityCards = new List<string>();
	public long[] totPot = new long[0];
	public long totPotAmt;
	public long chipsInPot;
	public long minBet;
	public long maxBet;
	public double handStrength;
	public bool isSideShow;

	/// <summary>
	/// The turn's length in milliseconds.
	/// </summary>
	public float duration;
	public DateTime timeInterval;
	public float timeRemaining;
}
