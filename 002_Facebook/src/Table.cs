/*
 * Describes one poker table: blinds, buy-in range, seat counts, sit-and-go and tournament flags,
 * fees, limits, casino and table numbers, owner and speed. fromJson fills it from a
 * Dictionary<string, object> tree in which every key is optional. fromLitJson fills it from a
 * LitJson JsonData tree in which every key is required. CompareTo orders tables by name.
 */
using System.Collections.Generic;
using LitJson;
using System;

public class Table: IComparable<Table> {
	public int tableId;
	public string tableName;
	public long bigBlind;
	public long smallBlind;
	public long minBuyIn;
	public long maxBuyIn;
	/// <summary>
	/// noOfSeatsTaken and totNoOfSeats are copied as sent, and nothing here checks that the taken
	/// seats stay within the total.
	/// </summary>
	public int noOfSeatsTaken;
	public int totNoOfSeats;
	public bool isSitNgo;
	public bool tournamentStarted;
	public long entryFee;
	public long dealerFee;
	public int casinoNo;
	public int tableNo;
	public string ownerId;
	public string speed;
	public long blindBetLimit;
	public long potLimit;

	public static Table fromJson(Dictionary<string, object> jsonData) {
		if (jsonData == null) {
			return null;
		}
		Table table = new Table();
		if (jsonData.ContainsKey("speed")) {
			table.speed = (string)jsonData["speed"];
		}
		if (jsonData.ContainsKey("tableId")) {
			// Integer fields are unboxed from long and then narrowed to int. The narrowing is
			// unchecked, so out-of-range ids would wrap negative.
			table.tableId = (int)((long)jsonData["tableId"]);
		}
		if (jsonData.ContainsKey("tableName")) {
			table.tableName = (string)jsonData["tableName"];
		}
		if (jsonData.ContainsKey("bigBlind")) {
			table.bigBlind = (long)jsonData["bigBlind"];
		}
		if (jsonData.ContainsKey("smallBlind")) {
			table.smallBlind = (long)jsonData["smallBlind"];
		}
		if (jsonData.ContainsKey("minBuyIn")) {
			table.minBuyIn = (long)jsonData["minBuyIn"];
		}
		if (jsonData.ContainsKey("maxBuyIn")) {
			table.maxBuyIn = (long)jsonData["maxBuyIn"];
		}
		if (jsonData.ContainsKey("noOfSeatsTaken")) {
			table.noOfSeatsTaken = (int)((long)jsonData["noOfSeatsTaken"]);
		}
		if (jsonData.ContainsKey("totNoOfSeats")) {
			table.totNoOfSeats = (int)((long)jsonData["totNoOfSeats"]);
		}
		if (jsonData.ContainsKey("isSitNgo")) {
			table.isSitNgo = (bool)jsonData["isSitNgo"];
		}
		if (jsonData.ContainsKey("tournamentStarted")) {
			table.tournamentStarted = (bool)jsonData["tournamentStarted"];
		}
		if (jsonData.ContainsKey("entryFee")) {
			table.entryFee = (long)jsonData["entryFee"];
		}
		if (jsonData.ContainsKey("dealerFee")) {
			table.dealerFee = (long)jsonData["dealerFee"];
		}
		if (jsonData.ContainsKey("blindBetLimit")) {
			table.blindBetLimit = (long)jsonData["blindBetLimit"];
		}
		if (jsonData.ContainsKey("potLimit")) {
			table.potLimit = (long)jsonData["potLimit"];
		}
		if (jsonData.ContainsKey("tableNo")) {
			table.tableNo = (int)((long)jsonData["tableNo"]);
		}
		if (jsonData.ContainsKey("casinoNo")) {
			table.casinoNo = (int)((long)jsonData["casinoNo"]);
		}
		if (jsonData.ContainsKey("ownerId")) {
			table.ownerId = (string)jsonData["ownerId"];
		}
		return table;
	}
	
	public static Table fromLitJson(JsonData jsonData) {
		if (jsonData == null) {
			return null;
		}
		Table table = new Table();
		// No key is checked here, so a message missing any field fails, unlike fromJson, which
		// leaves the default value.
		table.speed = (string)jsonData["speed"];
		table.tableId = (int)((int)jsonData["tableId"]);
		table.tableName = (string)jsonData["tableName"];
		table.bigBlind = (long)jsonData["bigBlind"];
		table.smallBlind = (long)jsonData["smallBlind"];
		table.minBuyIn = (long)jsonData["minBuyIn"];
		table.maxBuyIn = (long)jsonData["maxBuyIn"];
		table.noOfSeatsTaken = (int)((int)jsonData["noOfSeatsTaken"]);
		table.totNoOfSeats = (int)((int)jsonData["totNoOfSeats"]);
		table.isSitNgo = (bool)jsonData["isSitNgo"];
		table.tournamentStarted = (bool)jsonData["tournamentStarted"];
		table.entryFee = (long)jsonData["entryFee"];
		table.dealerFee = (long)jsonData["dealerFee"];
		table.blindBetLimit = (long)jsonData["blindBetLimit"];
		table.potLimit = (long)jsonData["potLimit"];
		table.tableNo = (int)((int)jsonData["tableNo"]);
		table.casinoNo = (int)((int)jsonData["casinoNo"]);
		table.ownerId = (string)jsonData["ownerId"];
		return table;
	}
	
	/// <summary>
	/// Lets List&lt;Table&gt;.Sort() order tables by name using string.CompareTo, which is
	/// culture-sensitive. This table's tableName and b must be non-null, or a
	/// NullReferenceException is thrown. A null b.tableName sorts first, because
	/// string.CompareTo(null) returns 1.
	/// </summary>
	public int CompareTo(Table b) {
		return this.tableName.CompareTo(b.tableName);
    }
}
