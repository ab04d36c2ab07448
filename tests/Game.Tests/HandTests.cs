/*
 * Plays whole Teen Patti hands between two or three seated clients and checks the table each one
 * draws: card counts, the pot label, action buttons and popups. The table button and position
 * constants and the helpers come from TableTests. Each test finds whose turn it is through
 * InTurnOrder instead of assuming a seat, because the turn order is only known at run time.
 * Results are read from the chip and pot labels, and Printed holds the full history of screens, so
 * a value that only flashed by can be ruled out.
 */
using System.Linq;
using Xunit;

public class HandTests
{
	const string Bottom = TableTests.Bottom, TopRight = TableTests.TopRight, Left = TableTests.Left;
	const string See = TableTests.See, Pack = TableTests.Pack, Chaal = TableTests.Chaal, Show = TableTests.Show, SideShow = TableTests.SideShow, Double = TableTests.Double;

	/// <summary>
	/// Counts the cards drawn with the size text given, face-down when back is true, by delegating
	/// to TableTests.Cards.
	/// </summary>
	static int Cards(Player p, string size, bool back) { return TableTests.Cards(p, size, back); }
	static Player[] InTurnOrder(params Player[] players) { return TableTests.InTurnOrder(players); }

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
			// Right after the deal, both card sizes show three backs on the first player's screen.
			Assert.Equal(3, Cards(first, "50,65)", true));
			Assert.Equal(3, Cards(first, "37.5,48.75)", true));
			Assert.Contains("\"See\"", first.Screen);
			Assert.Contains("\"200\" [TeenPatti/InGame/total_pot]", first.Screen);

			Assert.Contains("Label (385,561,185,30) \"Asha\"", asha.Screen);
			Assert.Contains("Label (385,561,185,30) \"Ravi\"", ravi.Screen);
			first.Do(See);
			Assert.DoesNotContain("\"See\"", first.Screen);
			// After See, the three 50,65 cards turn face up while the 37.5,48.75 ones stay backs,
			// on both screens.
			Assert.Equal(3, Cards(first, "50,65)", false));
			Assert.Equal(3, Cards(first, "37.5,48.75)", true));
			Assert.Equal(3, Cards(second, "37.5,48.75)", true));

			first.Do(Chaal);
			// The pot goes from 200 to 400 after the chaal, then to 600 after the double, and each
			// change is awaited on the other player's screen.
			Assert.Contains("\"400\" [TeenPatti/InGame/total_pot]", second.WaitFor("\"400\" [TeenPatti/InGame/total_pot]"));
			second.Do(Double);
			Assert.Contains("\"600\" [TeenPatti/InGame/total_pot]", first.WaitFor("\"600\" [TeenPatti/InGame/total_pot]"));
			Assert.Contains("is going for 2x", first.Screen);

			first.Do(Pack + "\nwait 1");
			Assert.Equal(0, Cards(first, "37.5,48.75)", false));
			// While the pot goes to the winner, whose hand the packer never got, the packer's table is still drawn whole.
			for (int i = 0; i < 30 && !second.Do("wait 0.1").Contains("Label (385,526,80,30) \"2300\""); i++)
				Assert.Contains("\"Pack\" [TeenPatti/InGame/active] (disabled)", first.Do("wait 0.1"));
			Assert.Contains("Label (385,526,80,30) \"2300\"", second.WaitFor("Label (385,526,80,30) \"2300\""));
			Assert.Equal(3, Cards(second, "50,65)", false));
			Assert.Contains("[TeenPatti/InGame/packed]", second.Screen);
			Assert.Contains("received fold", server.Log);
			// Up to 10 seconds are allowed for the next hand to start, which shows again as a pot
			// of 200.
			Assert.Contains("\"200\" [TeenPatti/InGame/total_pot]", second.WaitFor("\"200\" [TeenPatti/InGame/total_pot]", 10));
			// Over the whole run, the second player's screens must never show 2900.
			Assert.DoesNotContain("\"2900\"", second.Printed);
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
			// For up to 60 rounds of 0.1 s, whoever has the turn packs, which ends any hand
			// already in play, until all three screens show a pot of 300 and a See button.
			for (int i = 0; i < 60; i++)
			{
				foreach (Player p in all) p.Do("wait 0.1");
				if (all.All(p => p.Screen.Contains("\"300\" [TeenPatti/InGame/total_pot]") && p.Screen.Contains("\"See\""))) break;
				all.FirstOrDefault(TableTests.MyTurn)?.Do(Pack);
			}
			// A NEW LEVEL popup can cover the table, so it is closed before the other clicks.
			foreach (Player p in all.Where(p => p.Screen.Contains("NEW LEVEL"))) p.Do("click 479 192");
			foreach (Player p in all)
				for (int i = 0; i < 5 && p.Do("wait 0.1").Contains("\"See\""); i++) p.Do(See);
			Player first = Turn(all);
			first.Do(Chaal);
			Player second = Turn(all);
			second.Do(Chaal);
			Player third = Turn(all);
			// Three different players in turn confirm that the turn passed once around the table.
			Assert.Equal(3, new[] { first, second, third }.Distinct().Count());
			Assert.Contains("\"Side Show\" [TeenPatti/InGame/active]\n", third.Screen);
			third.Do(SideShow);
			Assert.Contains("\"sends you a side show request\"", second.WaitFor("side show request"));
			// Per the assertion that follows, this click rejects the side show.
			second.Do("click 364 236");
			Assert.Contains("rejected side show request", first.WaitFor("rejected side show request"));

			// After the rejection the turn must come back to the first player.
			Assert.Same(first, Turn(all));
			first.Do(SideShow);
			third.WaitFor("side show request");
			// This click accepts the side show request.
			third.Do("click 524 236");
			string result = second.WaitFor("won the side show");
			Assert.Contains("won the side show", result);
			Assert.Equal(0, Cards(second, "37.5,48.75)", false));
			first.Do("wait 0.1");
			Assert.Equal(3, Cards(first, "37.5,48.75)", false));
			Assert.Contains("[TeenPatti/InGame/accepted]", result);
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
			// The player whose turn comes first calls Show, and the other one watches the result.
			Player first = Turn(asha, ravi), second = first == asha ? ravi : asha;
			first.Do("wait 1\n" + Show);
			for (int i = 0; i < 20 && Cards(second, "50,65)", false) < 3; i++) second.Do("wait 0.2");
			Assert.Equal(3, Cards(second, "50,65)", false));
			Assert.Equal(3, Cards(second, "37.5,48.75)", false));
			for (int i = 0; i < 20 && !second.Screen.Contains("\"2100\"") && !second.Screen.Contains("\"2200\""); i++) second.Do("wait 0.2");
			// First winning is read as 2100 and 1900 on the other player's screen, second winning
			// as 2200 and 1800; the XOR below requires that exactly one of these holds.
			bool firstWon = second.Screen.Contains("\"2100\"") && second.Screen.Contains("\"1900\"");
			bool secondWon = second.Screen.Contains("\"2200\"") && second.Screen.Contains("\"1800\"");
			Assert.True(firstWon ^ secondWon);
			second.WaitFor("\"200\" [TeenPatti/InGame/total_pot]");
			// Once the next hand is dealt, the winner's total must never have been shown at the
			// amount that the other outcome rules out.
			Assert.DoesNotContain(firstWon ? "\"2400\"" : "\"2500\"", second.Printed);
			Assert.Contains("received show", server.Log);
		}
	}
}
