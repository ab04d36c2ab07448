/// <summary>
/// Invites a buddy to an empty seat at the table this player sits at.
/// </summary>
public class InvitationToTakeSeat
{
	public string userId;
	public int seatNumberToInviteOn;
	public Table table;
	public bool isFastTable;

	public InvitationToTakeSeat(string userId, int seatNumberToInviteOn, Table table, bool isFastTable)
	{
		this.userId = userId;
		this.seatNumberToInviteOn = seatNumberToInviteOn;
		this.table = table;
		this.isFastTable = isFastTable;
	}
}
