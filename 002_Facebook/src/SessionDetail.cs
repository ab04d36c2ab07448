/*
 * Builds a user's session state from a session message: identity and session id, chips and
 * avatars, level and XP, hand and sit-and-go statistics, casinos, private-table settings and gift
 * counters. fromJson reads a Dictionary<string, object> tree and checks most keys before reading
 * them. fromLitJson reads a LitJson JsonData tree and requires every scalar key. Both parsers pass
 * userSettings to Setting and hand each casino to Casino's matching parser. Reader.run checks
 * sessionDetail for null and compares sessionId with -1 to decide whether a session exists yet.
 */
using System.Collections.Generic;
using LitJson;

public class SessionDetail {
	public string userId;
	/// <summary>
	/// Reader.run treats -1 as a session not yet created, but fromJson leaves 0 when the key is
	/// missing, not -1.
	/// </summary>
	public long sessionId;
	public string publicKey;
	public int playerAvtarId;
	public int dealerAvtarId;
	public long chipsInHand;
	public int casinoNo;
	
	public int levelNo;
	public string levelName;
	public int xp;
	public int xpToUnlockNextLevel;
	
	public int handsPlayed;
	public int handsWon;
	public int sitNGoPlayed;
	public int sitNGoWon;
	public long highestWin;
	public string[] highestHand;
	public int newChipGifts;
	/// <summary>
	/// Stays null when avtarsPurchased is absent or JSON null, so callers need to check it before
	/// use.
	/// </summary>
	public List<int> avtarsPurchased;
	
	public Casino[] casinos;
	
	public PrivateTableConfiguration config;
	public bool firstTimeLogin;
	public string name;
	public int lockedGiftId;

	public static SessionDetail fromJson(Dictionary<string, object> jsonData) {
		if (jsonData == null) {
			return null;
		}
		SessionDetail sessionDetail = new SessionDetail();
		if (jsonData.ContainsKey("userId")) {
			sessionDetail.userId = (string)jsonData["userId"];
		}
		if (jsonData.ContainsKey("sessionId")) {
			// sessionId stays a long, so it is unboxed without narrowing, unlike the int counters
			// below.
			sessionDetail.sessionId = (long)jsonData["sessionId"];
		}
		if (jsonData.ContainsKey("publicKey")) {
			sessionDetail.publicKey = (string)jsonData["publicKey"];
		}
		if (jsonData.ContainsKey("playerAvtarId")) {
			// Integer values are boxed as long in this form, so each int field is unboxed to long
			// and then narrowed. The narrowing is unchecked, so out-of-range values wrap.
			sessionDetail.playerAvtarId = (int)((long)jsonData["playerAvtarId"]);
		}
		if (jsonData.ContainsKey("dealerAvtarId")) {
			sessionDetail.dealerAvtarId = (int)((long)jsonData["dealerAvtarId"]);
		}
		if (jsonData.ContainsKey("chipsInHand")) {
			sessionDetail.chipsInHand = (long)jsonData["chipsInHand"];
		}
		if (jsonData.ContainsKey("casinoNo")) {
			sessionDetail.casinoNo = (int)((long)jsonData["casinoNo"]);
		}
		if (jsonData.ContainsKey("levelName")) {
			sessionDetail.levelName = (string)jsonData["levelName"];
		}
		if (jsonData.ContainsKey("levelNo")) {
			sessionDetail.levelNo = (int)((long)jsonData["levelNo"]);
		}
		if (jsonData.ContainsKey("xp")) {
			sessionDetail.xp = (int)((long)jsonData["xp"]);
		}
		if (jsonData.ContainsKey("xpToUnlockNextLevel")) {
			sessionDetail.xpToUnlockNextLevel = (int)((long)jsonData["xpToUnlockNextLevel"]);
		}
		if (jsonData.ContainsKey("handsPlayed")) {
			sessionDetail.handsPlayed = (int)((long)jsonData["handsPlayed"]);
		}
		if (jsonData.ContainsKey("handsWon")) {
			sessionDetail.handsWon = (int)((long)jsonData["handsWon"]);
		}
		if (jsonData.ContainsKey("sitNGoPlayed")) {
			sessionDetail.sitNGoPlayed = (int)((long)jsonData["sitNGoPlayed"]);
		}
		if (jsonData.ContainsKey("sitNGoWon")) {
			sessionDetail.sitNGoWon = (int)((long)jsonData["sitNGoWon"]);
		}
		if (jsonData.ContainsKey("highestWin")) {
			sessionDetail.highestWin = (long)jsonData["highestWin"];
		}
		if (jsonData.ContainsKey("userSettings")) {
			// The value returned by Setting.fromJson is not assigned to any field of
			// sessionDetail.
			Setting.fromJson(jsonData["userSettings"] as Dictionary<string, object>);
		}
		// newChipGifts is read without a ContainsKey check, so the message must contain it or the
		// dictionary indexer throws KeyNotFoundException.
		sessionDetail.newChipGifts = (int)((long)jsonData["newChipGifts"]);
		if (jsonData.ContainsKey("firstTimeLogin")) {
			sessionDetail.firstTimeLogin = (bool)jsonData["firstTimeLogin"];
		}
		if (jsonData.ContainsKey("name")) {
			sessionDetail.name = (string)jsonData["name"];
		}
		
		// config is always created, so it is never null after fromJson. bigBlind and speed keep
		// their defaults when the private-table keys are missing.
		sessionDetail.config = new PrivateTableConfiguration();
		if (jsonData.ContainsKey("privateTableBigBlind")) {
			sessionDetail.config.bigBlind = (long)jsonData["privateTableBigBlind"];
		}
		if (jsonData.ContainsKey("privateTableSpeed")) {
			sessionDetail.config.speed = (string)jsonData["privateTableSpeed"];
		}
		
		// The null check also covers a key present with a JSON null value, which leaves casinos
		// null instead of failing when Count is read.
		if (jsonData.ContainsKey("casinos") && jsonData["casinos"] != null) {
			sessionDetail.casinos = new Casino[((List<object>)jsonData["casinos"]).Count];
			for (int i = 0; i < sessionDetail.casinos.Length; i++) {
				sessionDetail.casinos[i] = Casino.fromJson(((List<object>)jsonData["casinos"])[i] as Dictionary<string, object>);
			}
		}
		if (jsonData.ContainsKey("highestHand") && jsonData["highestHand"] != null) {
			sessionDetail.highestHand = new string[((List<object>)jsonData["highestHand"]).Count];
			for (int i = 0; i < sessionDetail.highestHand.Length; i++) {
				sessionDetail.highestHand[i] = (string)((List<object>)jsonData["highestHand"])[i];
			}
		}
		if (jsonData.ContainsKey("avtarsPurchased") && jsonData["avtarsPurchased"] != null) {
			sessionDetail.avtarsPurchased = new List<int>();
			for (int i = 0; i < ((List<object>)jsonData["avtarsPurchased"]).Count; i++) {
				// Each avatar id is unboxed as long and narrowed to int, like the other integer
				// fields.
				sessionDetail.avtarsPurchased.Add((int)((long)((List<object>)jsonData["avtarsPurchased"])[i]));
			}
		}
		if (jsonData.ContainsKey("lockedGiftId")) {
			sessionDetail.lockedGiftId = (int)((long)jsonData["lockedGiftId"]);
		}
		return sessionDetail;
	}

	public static SessionDetail fromLitJson(JsonData jsonData) {
		if (jsonData == null) {
			return null;
		}
		SessionDetail sessionDetail = new SessionDetail();
		// Every scalar key is read here without a ContainsKey check, so the JSON must carry all of
		// them, including privateTableBigBlind, privateTableSpeed and lockedGiftId.
		sessionDetail.userId = (string)jsonData["userId"];
		sessionDetail.sessionId = (long)jsonData["sessionId"];
		sessionDetail.publicKey = (string)jsonData["publicKey"];
		sessionDetail.playerAvtarId = (int)((int)jsonData["playerAvtarId"]);
		sessionDetail.dealerAvtarId = (int)((int)jsonData["dealerAvtarId"]);
		sessionDetail.chipsInHand = (long)jsonData["chipsInHand"];
		sessionDetail.casinoNo = (int)((int)jsonData["casinoNo"]);
		sessionDetail.levelName = (string)jsonData["levelName"];
		sessionDetail.levelNo = (int)((int)jsonData["levelNo"]);
		sessionDetail.xp = (int)((int)jsonData["xp"]);
		sessionDetail.xpToUnlockNextLevel = (int)((int)jsonData["xpToUnlockNextLevel"]);
		sessionDetail.handsPlayed = (int)((int)jsonData["handsPlayed"]);
		sessionDetail.handsWon = (int)((int)jsonData["handsWon"]);
		sessionDetail.sitNGoPlayed = (int)((int)jsonData["sitNGoPlayed"]);
		sessionDetail.sitNGoWon = (int)((int)jsonData["sitNGoWon"]);
		sessionDetail.highestWin = (long)jsonData["highestWin"];
		// userSettings is passed straight to Setting.fromLitJson without a presence check.
		Setting.fromLitJson(jsonData["userSettings"]);
		sessionDetail.newChipGifts = (int)((int)jsonData["newChipGifts"]);
		sessionDetail.firstTimeLogin = (bool)jsonData["firstTimeLogin"];
		sessionDetail.name = (string)jsonData["name"];
		
		sessionDetail.config = new PrivateTableConfiguration();
		sessionDetail.config.bigBlind = (long)jsonData["privateTableBigBlind"];
		sessionDetail.config.speed = (string)jsonData["privateTableSpeed"];
		
		// Only the three list keys are optional in this form, and each is skipped when it is
		// absent or null.
		if (jsonData.ContainsKey("casinos") && jsonData["casinos"] != null) {
			sessionDetail.casinos = new Casino[jsonData["casinos"].Count];
			for (int i = 0; i < sessionDetail.casinos.Length; i++) {
				sessionDetail.casinos[i] = Casino.fromLitJson(jsonData["casinos"][i]);
			}
		}
		if (jsonData.ContainsKey("highestHand") && jsonData["highestHand"] != null) {
			sessionDetail.highestHand = new string[jsonData["highestHand"].Count];
			for (int i = 0; i < sessionDetail.highestHand.Length; i++) {
				sessionDetail.highestHand[i] = (string)jsonData["highestHand"][i];
			}
		}
		if (jsonData.ContainsKey("avtarsPurchased") && jsonData["avtarsPurchased"] != null) {
			sessionDetail.avtarsPurchased = new List<int>();
			for (int i = 0; i < jsonData["avtarsPurchased"].Count; i++) {
				sessionDetail.avtarsPurchased.Add((int)jsonData["avtarsPurchased"][i]);
			}
		}
		sessionDetail.lockedGiftId = (int)jsonData["lockedGiftId"];
		return sessionDetail;
	}
}
