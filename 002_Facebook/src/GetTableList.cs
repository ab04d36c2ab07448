/// <summary>
/// Bundles a table type, casino number and speed, all set through its constructor.
/// </summary>
public class GetTableList {
	public string tableType;
	public int casinoNo;
	public string speed;
	
	public GetTableList(string tableType, int casinoNo, string speed) {
		this.tableType = tableType;
		this.casinoNo = casinoNo;
		this.speed = speed;
	}
}
