/*
 * Turns a parsed JSON object into a FriendInvitedAccepted record holding the friend's name and
 * Facebook id plus two chip amounts. Each key is optional, and a missing one leaves null or 0.
 */
using System.Collections.Generic;
using LitJson;

public class FriendInvitedAccepted {
    public string friendName;
    public string friendFacebookId;
    public long chipsInHand;
    public long bonusChips;

    public static FriendInvitedAccepted fromJson(Dictionary<string, object> jsonData) {
        if (jsonData == null) {
            return null;
        }
        FriendInvitedAccepted friendInvitedAccepted = new FriendInvitedAccepted();
        if (jsonData.ContainsKey("friendName")) {
            friendInvitedAccepted.friendName = (string)jsonData["friendName"];
        }
        if (jsonData.ContainsKey("friendFacebookId")) {
            friendInvitedAccepted.friendFacebookId = (string)jsonData["friendFacebookId"];
        }
        if (jsonData.ContainsKey("chipsInHand")) {
            // The cast unboxes directly, so the value must be boxed as a long; any other boxed
            // type throws InvalidCastException.
            friendInvitedAccepted.chipsInHand = (long)jsonData["chipsInHand"];
        }
        if (jsonData.ContainsKey("bonusChips")) {
            friendInvitedAccepted.bonusChips = (long)jsonData["bonusChips"];
        }
        return friendInvitedAccepted;
    }
}
