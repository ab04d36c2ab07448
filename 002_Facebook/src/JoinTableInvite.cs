using System.Collections.Generic;

/// <summary>
/// An invitation from another player to join a table, on the seat it was sent for.
/// </summary>
public class JoinTableInvite
{
	public Table table;
	public Player userWhoInvited;
	public int seatNumberInvitedOn;

	public static JoinTableInvite fromJson(Dictionary<string, object> jsonData)
	{
		if (jsonData == null) {
			return null;
		}
		JoinTableInvite invite = new JoinTableInvite();
		if (jsonData.ContainsKey("table")) {
			invite.table = Table.fromJson(jsonData["table"] as Dictionary<string, object>);
		}
		if (jsonData.ContainsKey("userWhoInvited")) {
			invite.userWhoInvited = Player.fromJson(jsonData["userWhoInvited"] as Dictionary<string, object>);
		}
		if (jsonData.ContainsKey("seatNumberInvitedOn")) {
			invite.seatNumberInvitedOn = (int)((long)jsonData["seatNumberInvitedOn"]);
		}
		return invite;
	}
}
