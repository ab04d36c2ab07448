using System.Linq;
using Xunit;

public class TableTests
{
	const string Bottom = "500 485", TopRight = "740 195", Left = "170 435";
	const string See = "click 315 415", Pack = "click 275 600", Chaal = "click 685 600", Show = "click 155 600", SideShow = "click 782 600", Double = "click 62 600";

	static bool MyTurn(Player p) { return p.Screen.Contains("\"Chaal\" [TeenPatti/InGame/active]\n"); }

	/// <summary>Waits for the deal and gives the players in the order they are to act.</summary>
	static Player[] InTurnOrder(params Player[] players)
	{
		for (int i = 0; i < 40 && !players.Any(MyTurn); i++) foreach (Player p in players) p.Do("wait 0.1");
		Player first = players.First(MyTurn);
		int at = System.Array.IndexOf(players, first);
		return players.Skip(at).Concat(players.Take(at)).ToArray();
	}

	[Fact]
	public void QuickPlayShowsATableWithFiveEmptySeatsAndItsPauseMenu()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = Players.InLobby(server, "Asha"))
		{
			string table = player.Do("click 150 350\nwait 1");
			Assert.Equal(5, table.Split('\n').Count(l => l.StartsWith("Button") && l.Contains("[TeenPatti/InGame/emptySeat]")));
			Assert.Contains("received play now", server.Log);
			string pause = player.Do("click 40 40");
			Assert.Contains("\"Leave Table\" [TeenPatti/InGame/PauseMenu/Button] (disabled)", pause);
			Assert.DoesNotContain("PAUSE MENU", player.Do("click 480 217"));
			Assert.Contains("\"\\n\\nBoot amount on this table is 100\"", player.Do("click 114 40"));
			player.Do("click 50 600\nclick 40 40\nclick 480 529");
			Assert.Contains("\"Lv.1\"", player.WaitFor("\"Lv.1\""));
			Assert.Contains("received leave table", server.Log);
		}
	}
}
