/*
 * Drives the game client with scripted clicks to check settings. Turning three switches off sends
 * a save request, and a client restarted on the same data directory shows them still off. At a
 * table those settings hide the hand-strength display, the chat bubble and sound, while vibrate
 * stays on. A second test renames an email account from settings and opens the help and credits
 * pages.
 */
using System.Linq;
using Xunit;

public class SettingsTests
{
	/// <summary>
	/// Actions are newline-separated; Settings opens the panel and waits for it, and Close
	/// dismisses it.
	/// </summary>
	const string Settings = "click 920 40\nwait 0.3", Close = "click 466 68";
	const string ChatBubble = "click 809 257", Sound = "click 809 317", StrengthMeter = "click 809 387";

	/// <summary>
	/// Counts screen-dump lines that contain the text, so a switch image found on four lines means
	/// four switches in that state.
	/// </summary>
	static int Count(string screen, string text) { return screen.Split('\n').Count(l => l.Contains(text)); }

	[Fact]
	public void SoundChatBubbleAndStrengthMeterTurnedOffAreSavedComeBackAndTakeEffect()
	{
		using (ServerProcess server = new ServerProcess())
		{
			string dataDir;
			using (Player asha = Players.InLobby(server, "Asha"))
			{
				// All four switches start on before anything is toggled.
				Assert.Equal(4, Count(asha.Do(Settings), "[TeenPatti/Settings/OnButton]"));
				asha.Do(ChatBubble + "\n" + Sound + "\n" + StrengthMeter + "\n" + Close);
				Assert.Contains("received save settings {\"dailyBonus\":true,\"freeChipGifts\":true,\"friendsActivity\":true,"
					+ "\"chatBubble\":false,\"sound\":false,\"handStrengthMeter\":false,\"vibrate\":true", server.Log);
				// The data directory is kept so that a second client starts from the preferences
				// saved here.
				dataDir = asha.dataDir;
			}
			using (Player asha = new Player(server.address, dataDir))
			{
				asha.WaitFor("\"Lv.1\"");
				string settings = asha.Do(Settings);
				// After the restart three switches read off, and the remaining one still shows on.
				Assert.Equal(3, Count(settings, "[TeenPatti/Settings/OffButton]"));
				Assert.Contains("Button (777,425,64,64) [TeenPatti/Settings/OnButton]", settings);
				// Closes settings, quick-plays, sits at Bottom and confirms the buy-in, so a hand
				// can be dealt once a second player sits.
				asha.Do(Close + "\nclick 150 350\nwait 2\nclick " + TableTests.Bottom + "\nwait 1\nclick 479 336");
				asha.WaitFor("\"Asha\"");
				using (Player ravi = Players.Seated(server, "Ravi", TableTests.TopRight))
				{
					Player[] order = TableTests.InTurnOrder(asha, ravi);
					order[0].Do(TableTests.Chaal);
					// When asha acted first, ravi also plays chaal, so each has acted once before
					// seeing cards.
					if (order[0] == asha) ravi.Do("wait 1\n" + TableTests.Chaal);
					asha.Do("wait 1\n" + TableTests.See);
					ravi.Do(TableTests.See);
					// Vibrate was left on, so asha's printed output records it; ravi, with default
					// settings, is the one who sees the strength meter.
					Assert.Contains("\nvibrate\n", asha.Printed);
					Assert.Contains("[TeenPatti/InGame/handStrength]", ravi.Screen);
					Assert.DoesNotContain("[TeenPatti/InGame/handStrength]", asha.Screen);

					ravi.Do("click 847 40\nclick 667 147");
					Assert.Contains("I love Teen Patti Club.", ravi.WaitFor("I love Teen Patti Club."));
					// With chat bubbles and sound off, asha gets neither the bubble nor a printed
					// sound line, while ravi gets both.
					Assert.DoesNotContain("I love Teen Patti Club.", asha.Do("wait 1"));
					Assert.Contains("\nsound: ", ravi.Printed);
					Assert.DoesNotContain("\nsound: ", asha.Printed);
				}
			}
		}
	}

	[Fact]
	public void AnEmailAccountRenamesItselfInSettingsWhereHelpAndCreditsOpen()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player asha = new Player(server.address))
		{
			AccountTests.Register(asha, server, "asha@mail.test", "secret1", "secret1");
			asha.WaitFor("e-mailed");
			asha.Do("click 450 340\ntype " + server.LastOneTimePassword + "\nclick 470 430");
			Players.CloseDailyBonus(asha);
			asha.Do("click 470 460\ntype Asha\nclick 470 580");
			asha.WaitFor("\"Lv.1\"");

			// Tab reaches the name field; the typed name contains quotes so that their escaping in
			// the request JSON and their plain display afterwards are both checked.
			asha.Do(Settings + "\nkey Tab\ntype Om \"OK\"\nclick 299 537\nwait 0.5");
			Assert.Contains("received change name {\"name\":\"Om \\\"OK\\\"\"}", server.Log);
			string help = asha.Do("click 650 542");
			Assert.Contains("\"HELP TEXT\"", help);
			Assert.Contains("[TeenPatti/HelpText/cards_rank]", help);
			string settings = asha.Do("click 470 68");
			Assert.Contains("\"Logout\" [TeenPatti/Settings/LogOutButton]", settings);
			Assert.Contains("\"GENERAL\" [TeenPatti/Settings/Settings_Header]", settings);
			Assert.Contains("[TeenPatti/HelpText/credits]", asha.Do("click 810 542"));
			Assert.Contains("\"Om \"OK\"\"", asha.Do("click 470 68\n" + Close));
		}
	}
}
