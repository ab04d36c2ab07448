/*
 * Maps a hand-result message into GameWon, whose pots hold PotWinner entries that in turn hold
 * Winner entries. Two parsers build the same tree: fromJson walks a Dictionary<string, object>
 * tree and checks each key first, and fromLitJson walks a LitJson JsonData tree. Each level calls
 * the next level's matching parser for its nested objects, so both entry points stay within one
 * parser family from top to bottom. Player parsing is handed to Player.fromJson and
 * Player.fromLitJson.
 */
using System.Collections.Generic;
using LitJson;

public class GameWon {
    public int dealerSeatNo;
    public List<string> communityCards;
    public Player[] players;
    public long[] potAmts;
    public long totPotAmt;
    public PotWinner[] pots;

    public static GameWon fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        GameWon gameWon = new GameWon();
        if (jsonData.ContainsKey("dealerSeatNo")) {
            // Integers are boxed as long in this dictionary form, so they are unboxed to long
            // first and then narrowed. The narrowing is unchecked, so 2147483648 would become
            // -2147483648.
            gameWon.dealerSeatNo = (int)((long)jsonData["dealerSeatNo"]);
        }
        if (jsonData.ContainsKey("totPotAmt")) {
            gameWon.totPotAmt = (long)jsonData["totPotAmt"];
        }
        // communityCards is created before the key check, so callers get an empty list rather than
        // null when the key is absent; players, potAmts and pots stay null instead.
        gameWon.communityCards = new List<string>();
        if (jsonData.ContainsKey("communityCards")) {
            // The list is cast again on each pass. Each element must be a string, and a JSON null
            // element is added as null.
            for (int i = 0; i < ((List<object>)jsonData["communityCards"]).Count; i++) {
                gameWon.communityCards.Add((string)((List<object>)jsonData["communityCards"])[i]);
            }
        }
        if (jsonData.ContainsKey("players")) {
            gameWon.players = new Player[((List<object>)jsonData["players"]).Count];
            for (int i = 0; i < gameWon.players.Length; i++) {
                // An element that is not a JSON object turns into null through the as cast before
                // it reaches Player.fromJson.
                gameWon.players[i] = Player.fromJson(((List<object>)jsonData["players"])[i] as Dictionary<string, object>);
            }
        }
        if (jsonData.ContainsKey("potAmts")) {
            gameWon.potAmts = new long[((List<object>)jsonData["potAmts"]).Count];
            for (int i = 0; i < gameWon.potAmts.Length; i++) {
                // Every element must be boxed as a long; any other boxed type throws
                // InvalidCastException.
                gameWon.potAmts[i] = (long)((List<object>)jsonData["potAmts"])[i];
            }
        }
        if (jsonData.ContainsKey("pots")) {
            gameWon.pots = new PotWinner[((List<object>)jsonData["pots"]).Count];
            for (int i = 0; i < gameWon.pots.Length; i++) {
                // A non-object element becomes null through the as cast, and PotWinner.fromJson
                // then returns null for that slot.
                gameWon.pots[i] = PotWinner.fromJson(((List<object>)jsonData["pots"])[i] as Dictionary<string, object>);
            }
        }
        return gameWon;
    }

    public static GameWon fromLitJson(JsonData jsonData) {
        if (jsonData == null) {
            return null;
        }
        GameWon gameWon = new GameWon();
        // dealerSeatNo is read without a ContainsKey check, so the JSON must carry it; the other
        // keys here are optional.
        gameWon.dealerSeatNo = (int)jsonData["dealerSeatNo"];
        gameWon.communityCards = new List<string>();
        if (jsonData.ContainsKey("communityCards")) {
            for (int i = 0; i < jsonData["communityCards"].Count; i++) {
                gameWon.communityCards.Add((string)jsonData["communityCards"][i]);
            }
        }
        if (jsonData.ContainsKey("players")) {
            gameWon.players = new Player[jsonData["players"].Count];
            for (int i = 0; i < gameWon.players.Length; i++) {
                gameWon.players[i] = Player.fromLitJson(jsonData["players"][i]);
            }
        }
        if (jsonData.ContainsKey("potAmts")) {
            gameWon.potAmts = new long[jsonData["potAmts"].Count];
            for (int i = 0; i < gameWon.potAmts.Length; i++) {
                gameWon.potAmts[i] = (long)jsonData["potAmts"][i];
            }
        }
        if (jsonData.ContainsKey("pots")) {
            gameWon.pots = new PotWinner[jsonData["pots"].Count];
            for (int i = 0; i < gameWon.pots.Length; i++) {
                gameWon.pots[i] = PotWinner.fromLitJson(jsonData["pots"][i]);
            }
        }
        return gameWon;
    }
}

/// <summary>
/// Holds one pot's amount and the Winner entries that share it; winners stays null when its key is
/// missing.
/// </summary>
public class PotWinner {
    public long potAmt;
    public Winner[] winners;

    public static PotWinner fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        PotWinner potWinner = new PotWinner();
        if (jsonData.ContainsKey("potAmt")) {
            potWinner.potAmt = (long)jsonData["potAmt"];
        }
        if (jsonData.ContainsKey("winners")) {
            potWinner.winners = new Winner[((List<object>)jsonData["winners"]).Count];
            for (int i = 0; i < potWinner.winners.Length; i++) {
                potWinner.winners[i] = Winner.fromJson(((List<object>)jsonData["winners"])[i] as Dictionary<string, object>);
            }
        }
        return potWinner;
    }

    public static PotWinner fromLitJson(JsonData jsonData) {
        if (jsonData == null) {
            return null;
        }
        PotWinner potWinner = new PotWinner();
        // Unlike in fromJson, potAmt is required here, because the key is read without a check.
        potWinner.potAmt = (long)jsonData["potAmt"];
        if (jsonData.ContainsKey("winners")) {
            potWinner.winners = new Winner[jsonData["winners"].Count];
            for (int i = 0; i < potWinner.winners.Length; i++) {
                potWinner.winners[i] = Winner.fromLitJson(jsonData["winners"][i]);
            }
        }
        return potWinner;
    }
}

/// <summary>
/// Holds one winner's seat, user id, amount won, cards and hand description. In both parsers every
/// key is optional, and winningCards is always a non-null list, empty when the key is absent.
/// </summary>
public class Winner {
    public string userId;
    public int seatNo;
    public long amtWon;
    public List<string> winningCards;
    public string handDescription;

    public static Winner fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        Winner winner = new Winner();
        if (jsonData.ContainsKey("seatNo")) {
            winner.seatNo = (int)((long)jsonData["seatNo"]);
        }
        if (jsonData.ContainsKey("userId")) {
            winner.userId = (string)jsonData["userId"];
        }
        if (jsonData.ContainsKey("amtWon")) {
            winner.amtWon = (long)jsonData["amtWon"];
        }
        if (jsonData.ContainsKey("handDescription")) {
            winner.handDescription = (string)jsonData["handDescription"];
        }
        winner.winningCards = new List<string>();
        if (jsonData.ContainsKey("winningCards")) {
            for (int i = 0; i < ((List<object>)jsonData["winningCards"]).Count; i++) {
                winner.winningCards.Add((string)((List<object>)jsonData["winningCards"])[i]);
            }
        }
        return winner;
    }

    public static Winner fromLitJson(JsonData jsonData) {
        if (jsonData == null) {
            return null;
        }
        Winner winner = new Winner();
        if (jsonData.ContainsKey("seatNo")) {
            // The LitJson form uses a direct int conversion instead of the long unbox-and-narrow
            // used in fromJson.
            winner.seatNo = (int)jsonData["seatNo"];
        }
        if (jsonData.ContainsKey("userId")) {
            winner.userId = (string)jsonData["userId"];
        }
        if (jsonData.ContainsKey("amtWon")) {
            winner.amtWon = (long)jsonData["amtWon"];
        }
        if (jsonData.ContainsKey("handDescription")) {
            winner.handDescription = (string)jsonData["handDescription"];
        }
        winner.winningCards = new List<string>();
        if (jsonData.ContainsKey("winningCards")) {
            for (int i = 0; i < jsonData["winningCards"].Count; i++) {
                winner.winningCards.Add((string)jsonData["winningCards"][i]);
            }
        }
        return winner;
    }
}
