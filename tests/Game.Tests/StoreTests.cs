/*
 * Runs the game inside the test process through GameHost, so a call made here can make the in-app
 * billing report the next purchase as paid. An unpaid purchase sends nothing and leaves chips
 * unchanged, while a paid one is confirmed by the server and credits 250,000. If the server is
 * down at payment, the purchase stays under a PlayerPrefs key and is sent again on the next start,
 * after which the key is gone. A second test checks the daily bonus timer and the server's answer
 * to an early claim.
 */
using System;
using Xunit;

public class StoreTests
{
	/// <summary>The game runs in this test's own process, as host/'s program runs it, so that only this test's
	/// call can make the billing stand-in answer paid.</summary>
	static string Do(string actions)
	{
		// Applies each action line in order, then returns the full screen dump.
		foreach (string action in actions.Split('\n')) GameHost.Act(action);
		return GameHost.Screen();
	}

	[Fact]
	public void AnUnpaidPurchaseAddsNothingAndAPaidOneIsConfirmedByTheServer()
	{
		using (ServerProcess server = new ServerProcess())
		{
			// The hosted game reads the server address and data directory from the environment, so
			// both are set before Start.
			Environment.SetEnvironmentVariable("GAME_SERVER", server.address);
			string dataDir = Players.NewDataDir();
			Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
			GameHost.Start();
			Do("wait 4\nclick 470 330\nwait 2\nclick 470 67\nclick 470 460\ntype Asha\nclick 470 580\nwait 2");
			long chips = Players.Chips(GameHost.Screen());

			string store = Do("click 857 42\nwait 1");
			Assert.Contains("\"BUY\" [TeenPatti/ChipPackages/Buy_normal]", store);
			Assert.Contains("\"250,000\"", store);
			Do("click 1280 415\nwait 1");
			Assert.DoesNotContain("received new purchase", server.Log);
			Assert.Equal(chips, Players.Chips(Do("click 470 68")));

			GoogleIAB.answerPaidForTest();
			Do("click 857 42\nwait 1\nclick 1280 415\nwait 1");
			Assert.Contains("received new purchase {\"itemId\":\"brivora_pokerchips250k\",\"purchaseLocation\":\"android\"", server.Log);
			Assert.Equal(chips + 250000, Players.Chips(Do("click 470 68")));
			Assert.False(UnityEngine.PlayerPrefs.HasKey(BRIVETO_MainMenu.purchaseKey));

			Do("click 857 42\nwait 1");
			// Stopping the server before paying leaves the purchase unconfirmed, so it stays
			// stored under the key.
			server.Dispose();
			GoogleIAB.answerPaidForTest();
			Do("click 1280 415\nwait 1");
			Assert.True(UnityEngine.PlayerPrefs.HasKey(BRIVETO_MainMenu.purchaseKey));
			GameHost.Act("quit");
			// A new server on the same address and a new client on the same data directory send
			// the stored purchase again.
			using (ServerProcess again = new ServerProcess(server.address))
			using (Player player = new Player(again.address, dataDir))
			{
				player.WaitFor("DAILY BONUS");
				player.Do("wait 1");
				Assert.Contains("received new purchase {\"itemId\":\"brivora_pokerchips250k\"", again.Log);
				Assert.DoesNotContain("\"" + BRIVETO_MainMenu.purchaseKey + "\"", System.IO.File.ReadAllText(System.IO.Path.Combine(dataDir, "PlayerPrefs.json")));
			}
		}
	}

	[Fact]
	public void TheBonusIsClaimedWhenDueAndAClaimTooEarlyShowsTheServersTimeLeft()
	{
		using (ServerProcess server = new ServerProcess())
		{
			string dataDir;
			using (Player asha = Players.InLobby(server, "Asha"))
			{
				// A fresh account's bonus timer shows 3 or 4 hours left, clipped.
				Assert.Matches("\"0[34]:[0-5][0-9]:[0-5][0-9]\" \\(clipped\\)", asha.Screen);
				dataDir = asha.dataDir;
			}
			// Through the server console, sets the bonus as due now, so the next client shows
			// Claim.
			server.Type("bonus Asha 0");
			using (Player again = new Player(server.address, dataDir))
			{
				long chips = Players.Chips(again.WaitFor("\"Claim\""));
				Assert.Contains("Button (109,566,64,64) [TeenPatti/Lobby/TimerBase]", again.Screen);
				string claimed = again.Do("click 140 598");
				Assert.Contains("\"+1000\"", claimed);
				Assert.Equal(chips + 1000, Players.Chips(claimed));
				Assert.Contains("\"03:59:5", claimed);
			}
			server.Type("bonus Asha 0");
			using (Player early = new Player(server.address, dataDir))
			{
				early.WaitFor("\"Claim\"");
				// Moving the bonus 60 out after Claim is shown makes the click early, so the
				// server answers the add request with the time left, about a minute.
				server.Type("bonus Asha 60");
				early.Do("wait 0.5\nclick 140 598\nwait 1");
				Assert.EndsWith("received add bonus chips \ngame server: received get bonus time left ", server.Log);
				Assert.Contains("\"00:00:5", early.Screen);
				Assert.DoesNotContain("\"Claim\"", early.Screen);
			}
		}
	}
}
