/// <summary>
/// One message from the game server: its command and the data that goes with it (empty when there is none).
/// </summary>
public class CommandData
{
	public string command;
	public string data;

	public CommandData(string command, string data)
	{
		this.command = command;
		this.data = data;
	}
}
