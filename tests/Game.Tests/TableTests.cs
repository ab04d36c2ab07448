using System.Linq;
using Xunit;

public class TableTests
{
	const string Bottom = "500 485", TopRight = "740 195", Left = "170 435";
	const string See = "click 315 415", Pack = "click 275 600", Chaal = "click 685 600", Show = "click 155 600", SideShow = "click 782 600", Double = "click 62 600";

	/// <summary>How many cards of that drawn size the player's screen shows, face down or face up.</summary>
	static int Cards(Player p, string size, bool back)
	{
		return p.Screen.Split('\n').Count(l => l.Contains(size + " [TeenPatti/PlayingCards/") && l.Contains("cardBack") == back);
	}

	static bool MyTurn(Player p) { return p.Screen.Contains("\"Chaal\" [TeenPatti/InGame/active]\n"); }

	/// <summary>Waits for the deal and gives the players in the order they are to act.</summary>
	static Player[] InTurnOrder(params Player[] players)
	{
		for (int i = 0; i < 40 && (i == 0 || !players.Any(MyTurn)); i++) foreach (Player p in players) p.Do("wait 0.1");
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

	[Fact]
	public void TwoPlayersSeeChaalDoubleAndPackThenTheNextHandIsDealt()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", Bottom))
		using (Player ravi = Players.Seated(server, "Ravi", TopRight))
		{
			Player[] order = InTurnOrder(asha, ravi);
			Player first = order[0], second = order[1];
			first.Do("wait 1.5");
			Assert.Equal(3, Cards(first, "50,65)", true));
			Assert.Equal(3, Cards(first, "37.5,48.75)", true));
			Assert.Contains("\"See\"", first.Screen);
			Assert.Contains("\"200\" [TeenPatti/InGame/total_pot]", first.Screen);

			first.Do(See);
			Assert.DoesNotContain("\"See\"", first.Screen);
			Assert.Equal(3, Cards(first, "50,65)", false));
			Assert.Equal(3, Cards(first, "37.5,48.75)", true));
			Assert.Equal(3, Cards(second, "37.5,48.75)", true));

			first.Do(Chaal);
			Assert.Contains("\"400\" [TeenPatti/InGame/total_pot]", second.WaitFor("\"400\" [TeenPatti/InGame/total_pot]"));
			second.Do(Double);
			Assert.Contains("\"600\" [TeenPatti/InGame/total_pot]", first.WaitFor("\"600\" [TeenPatti/InGame/total_pot]"));
			Assert.Contains("is going for 2x", first.Screen);

			first.Do(Pack);
			second.WaitFor("has packed");
			Assert.Contains("\"2300\"", second.WaitFor("\"2300\""));
			Assert.Contains("received fold", server.Log);
			Assert.Contains("\"200\" [TeenPatti/InGame/total_pot]", second.WaitFor("\"200\" [TeenPatti/InGame/total_pot]", 10));
		}
	}

	static Player Turn(params Player[] players) { return InTurnOrder(players)[0]; }

	[Fact]
	public void ASideShowRejectedKeepsBothInAndOneAcceptedPacksTheWeakerHand()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", Bottom))
		using (Player ravi = Players.Seated(server, "Ravi", TopRight))
		using (Player meena = Players.Seated(server, "Meena", Left))
		{
			Player[] all = { asha, ravi, meena };
			Turn(all).Do(Pack);
			foreach (Player p in all) p.WaitFor("\"See\"", 12);
			foreach (Player p in all) p.Do(See);
			Player first = Turn(all);
			first.Do(Chaal);
			Player second = Turn(all);
			second.Do(Chaal);
			Player third = Turn(all);
			Assert.Equal(3, new[] { first, second, third }.Distinct().Count());
			Assert.Contains("\"Side Show\" [TeenPatti/InGame/active]\n", third.Screen);
			third.Do(SideShow);
			Assert.Contains("\"sends you a side show request\"", second.WaitFor("side show request"));
			second.Do("click 364 236");
			Assert.Contains("rejected side show request", first.WaitFor("rejected side show request"));

			Assert.Same(first, Turn(all));
			first.Do(SideShow);
			third.WaitFor("side show request");
			third.Do("click 524 236");
			string result = second.WaitFor("won the side show");
			Assert.Contains("won the side show", result);
			Assert.Contains("\"Packed\"", result);
			Assert.Contains("received reject side show", server.Log);
			Assert.Contains("received accept side show", server.Log);
		}
	}

	[Fact]
	public void AtAShowBothHandsAreShownAndOnePlayerTakesThePot()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = Players.Seated(server, "Asha", Bottom))
		using (Player ravi = Players.Seated(server, "Ravi", TopRight))
		{
			Player first = Turn(asha, ravi), second = first == asha ? ravi : asha;
			first.Do("wait 1\n" + Show);
			for (int i = 0; i < 20 && Cards(second, "50,65)", false) < 3; i++) second.Do("wait 0.2");
			Assert.Equal(3, Cards(second, "50,65)", false));
			Assert.Equal(3, Cards(second, "37.5,48.75)", false));
			second.Do("wait 1");
			bool firstWon = second.Screen.Contains("\"2100\"") && second.Screen.Contains("\"1900\"");
			bool secondWon = second.Screen.Contains("\"2200\"") && second.Screen.Contains("\"1800\"");
			Assert.True(firstWon ^ secondWon);
			Assert.Contains("received show", server.Log);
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
			Assert.DoesNotContain("received send mesg", server.Log);
			asha.Do("click 667 147");
			Assert.Contains("\"I love Teen Patti Club.", ravi.WaitFor("I love Teen Patti Club."));
			asha.Do("click 847 40\nclick 667 97\ntype hello there\nclick 620 97");
			Assert.Contains("\"hello there", ravi.WaitFor("hello there"));
		}
	}
}
