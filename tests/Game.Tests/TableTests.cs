/*
 * Provides shared seat coordinates, action buttons and turn helpers used by other test classes,
 * plus tests of quick play, chat, the table list and buying in. The helpers read a player's last
 * screen dump. InTurnOrder polls the clients until one shows an active Chaal button, then rotates
 * the array to start with that player.
 */
using System.Linq;
using Xunit;

public class TableTests
{
	/// <summary>
	/// Click coordinates of seats and in-game buttons, each written as "x y" to follow "click ".
	/// </summary>
	internal const string Bottom = "500 485", TopRight = "740 195", Left = "170 435";
	internal const string See = "click 315 415", Pack = "click 275 600", Chaal = "click 685 600", Show = "click 155 600", SideShow = "click 782 600", Double = "click 62 600";

	/// <summary>How many cards of that drawn size the player's screen shows, face down or face up.</summary>
	internal static int Cards(Player p, string size, bool back)
	{
		// A line counts when it draws a card image of that size and its cardBack mark matches
		// back.
		return p.Screen.Split('\n').Count(l => l.Contains(size + " [TeenPatti/PlayingCards/") && l.Contains("cardBack") == back);
	}

	/// <summary>
	/// The trailing newline makes the line end right after "active", so a line that continues, such
	/// as one marked disabled, does not match.
	/// </summary>
	internal static bool MyTurn(Player p) { return p.Screen.Contains("\"Chaal\" [TeenPatti/InGame/active]\n"); }

	/// <summary>Waits for the deal and gives the players in the order they are to act.</summary>
	internal static Player[] InTurnOrder(params Player[] players)
	{
		// Polls up to 40 rounds of 0.1 s per player, always at least one, and stops once anyone's
		// turn shows; if none does, First below throws.
		for (int i = 0; i < 40 && (i == 0 || !players.Any(MyTurn)); i++) foreach (Player p in players) p.Do("wait 0.1");
		Player first = players.First(MyTurn);
		int at = System.Array.IndexOf(players, first);
		// Rotates the array so the acting player comes first: for [a, b] with b to act, at is 1
		// and the result is [b, a].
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
			// With no seat taken, Leave Table is shown disabled.
			Assert.Contains("\"Leave Table\" [TeenPatti/InGame/PauseMenu/Button] (disabled)", pause);
			Assert.DoesNotContain("PAUSE MENU", player.Do("click 480 217"));
			Assert.Contains("\"\\n\\nBoot amount on this table is 100\"", player.Do("click 114 40"));
			// This pause menu choice leads to another table, which is why a second play now
			// request is logged.
			player.Do("click 50 600\nclick 40 40\nclick 480 425");
			player.WaitFor("emptySeat");
			Assert.Equal(2, server.Log.Split('\n').Count(l => l.Contains("received play now")));
			player.Do("click 40 40\nclick 480 529");
			Assert.Contains("\"Lv.1\"", player.WaitFor("\"Lv.1\""));
			Assert.Contains("received leave table", server.Log);
		}
	}

	[Fact]
	public void ChatMessagesReachTheOtherPlayerAndAnEmptyOneIsNotSent()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", Bottom))
		using (Player ravi = Players.Seated(server, "Ravi", TopRight))
		{
			Assert.Contains("\"I love Teen Patti Club.\"", asha.Do("click 847 40"));
			asha.Do("click 620 97");
			// Sending with the box empty sends no message request.
			Assert.DoesNotContain("received send mesg", server.Log);
			asha.Do("click 667 147");
			Assert.Contains("\"I love Teen Patti Club.", ravi.WaitFor("I love Teen Patti Club."));
			asha.Do("click 847 40\nclick 667 97\ntype hello there\nclick 620 97");
			Assert.Contains("\"hello there", ravi.WaitFor("hello there"));
			// Quotes and backslashes reach the other player unchanged.
			asha.Do("click 847 40\nclick 667 97\ntype say \"hi\" \\o/\nclick 620 97");
			Assert.Contains("\"say \"hi\" \\o/", ravi.WaitFor("say \"hi\" \\o/"));
		}
	}

	[Fact]
	public void TheTableListSwitchesSpeedRefreshesHidesEmptyTablesAndJoins()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = Players.InLobby(server, "Asha"))
		{
			string normal = player.Do("click 370 350\nwait 1");
			Assert.Contains("\"Jaipur 1\"", normal);
			Assert.Contains("\"100/2K\"", normal);
			string fast = player.Do("click 595 114\nwait 1");
			Assert.Contains("\"Mumbai 5\"", fast);
			Assert.DoesNotContain("Jaipur", fast);
			player.Do("click 1240 109\nwait 1");
			// Three list requests are logged: opening the list, switching to fast and refreshing.
			Assert.Equal(3, server.Log.Split('\n').Count(l => l.Contains("received get table list")));
			// The toggle hides empty tables, Mumbai 5 among them, and a second click shows them
			// again.
			string hidden = player.Do("click 710 589");
			Assert.DoesNotContain("Mumbai", hidden);
			Assert.Contains("\"Mumbai 5\"", player.Do("click 710 589"));
			player.Do("click 1175 170");
			player.WaitFor("emptySeat");
			Assert.Contains("received join table {\"casinoNo\":0,\"isSitNgo\":false,\"speed\":\"fast\",\"tableId\":4", server.Log);
		}
	}

	[Fact]
	public void ABuyInPastTheChipsIsRefusedThenASeatIsTakenChipsAddedAndTheSeatLeft()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = Players.InLobby(server, "Asha"))
		{
			player.Do("click 370 350\nwait 1\nclick 1175 280");
			player.WaitFor("emptySeat");
			// Dragging the buy-in slider to its right end asks for 200,000, more than the 50,500
			// held, so the buy-in is refused.
			player.Do("click " + Bottom + "\ndrag 362 227 900 227");
			Assert.Contains("\"200,000\"", player.Screen);
			string refused = player.Do("click 479 336\nwait 0.5");
			Assert.Contains("\"INSUFFICIENT CHIPS!\"", refused);
			Assert.Contains("you currently have 50500 chips", refused);

			player.Do("click 416 454\nclick " + Bottom + "\ndrag 900 227 300 227");
			Assert.Contains("\"20,000\"", player.Screen);
			player.Do("click 479 336");
			Assert.Contains("Label (385,526,80,30) \"20000\"", player.WaitFor("\"20000\""));
			// Adding chips raises the seat's stack from 20,000 to 40,000.
			player.Do("click 188 40");
			Assert.Contains("Label (385,526,80,30) \"40000\"", player.WaitFor("\"40000\""));
			// Leaving the seat returns all five seats to empty.
			player.Do("click 40 40\nclick 480 321");
			player.WaitFor("emptySeat");
			Assert.Contains("received leave seat", server.Log);
			Assert.Equal(5, player.Screen.Split('\n').Count(l => l.StartsWith("Button") && l.Contains("[TeenPatti/InGame/emptySeat]")));
		}
	}
}
