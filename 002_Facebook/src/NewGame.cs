/*
 * Maps a new-hand message into NewGame: the dealer, small-blind and big-blind seats, the player
 * list, the hand cards, a hand-strength number and the tournament flag. fromJson reads a
 * Dictionary<string, object> tree in which every key is optional. fromLitJson reads a LitJson
 * JsonData tree in which the scalar keys are required.
 */
using System.Collections.Generic;
using LitJson;

public class NewGame {
	public int dealerSeatNo;
	public int smallBlindSeatNo;
	public int bigBlindSeatNo;
	public Player[] players;
	public string[] playerHand;
	public bool tournamentStarted;
	public double handStrength;

	public static NewGame fromJson(Dictionary<string, object> jsonData) {
		if (jsonData == null) {
			return null;
		}
		NewGame newGame = new NewGame();
		if (jsonData.ContainsKey("handStrength")) {
			// The cast unboxes, so handStrength must be boxed as a double; a whole number boxed as
			// a long would throw InvalidCastException.
			newGame.handStrength = (double)jsonData["handStrength"];
		}

		if (jsonData.ContainsKey("dealerSeatNo")) {
			newGame.dealerSeatNo = (int)((long)jsonData["dealerSeatNo"]);
		}
		if (jsonData.ContainsKey("smallBlindSeatNo")) {
			newGame.smallBlindSeatNo = (int)((long)jsonData["smallBlindSeatNo"]);
		}
		if (jsonData.ContainsKey("bigBlindSeatNo")) {
			newGame.bigBlindSeatNo = (int)((long)jsonData["bigBlindSeatNo"]);
		}
		if (jsonData.ContainsKey("tournamentStarted")) {
			newGame.tournamentStarted = (bool)jsonData["tournamentStarted"];
		}

		if (jsonData.ContainsKey("players")) {
			newGame.players = new Player[((List<object>)jsonData["players"]).Count];
			for (int i = 0; i < newGame.players.Length; i++) {
				newGame.players[i] = Player.fromJson(((List<object>)jsonData["players"])[i] as Dictionary<string, object>);
			}
		}
		// The JSON key is hand, while the field is playerHand. Both players and playerHand stay
		// null when their keys are absent.
		if (jsonData.ContainsKey("hand")) {
			newGame.playerHand = new string[((List<object>)jsonData["hand"]).Count];
			for (int i = 0; i < newGame.playerHand.Length; i++) {
				newGame.playerHand[i] = (string)((List<object>)jsonData["hand"])[i];
			}
		}
		return newGame;
	}

	public static NewGame fromLitJson(JsonData jsonData) {
		if (jsonData == null) {
			return null;
		}
		NewGame newGame = new NewGame();

		// handStrength, the three seat numbers and tournamentStarted are read without checks here,
		// so a message missing any of them fails; only players and hand are optional.
		newGame.handStrength = (double)jsonData["handStrength"];

		newGame.dealerSeatNo = (int)((int)jsonData["dealerSeatNo"]);
		newGame.smallBlindSeatNo = (int)((int)jsonData["smallBlindSeatNo"]);
		newGame.bigBlindSeatNo = (int)((int)jsonData["bigBlindSeatNo"]);
		newGame.tournamentStarted = (bool)jsonData["tournamentStarted"];

		if (jsonData.ContainsKey("players")) {
			newGame.players = new Player[jsonData["players"].Count];
			for (int i = 0; i < newGame.players.Length; i++) {
				newGame.players[i] = Player.fromLitJson(jsonData["players"][i]);
			}
		}
		if (jsonData.ContainsKey("hand")) {
			newGame.playerHand = new string[jsonData["hand"].Count];
			for (int i = 0; i < newGame.playerHand.Length; i++) {
				newGame.playerHand[i] = (string)jsonData["hand"][i];
			}
		}
		return newGame;
	}
}
