/*
 * Checks how the client recovers from lost, timed-out, duplicate and shut-down sessions by
 * stopping or commanding the server process through its console. The player outlives the first
 * server in one test, and a new ServerProcess on the same address stands in for a restart.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class ConnectionTests
{
	[Fact]
	public void AStoppedServerLeadsToTheReconnectScreenWhoseButtonLogsBackIn()
	{
		string address;
		Player player;
		using (ServerProcess server = new ServerProcess())
		{
			address = server.address;
			// The player is made inside the server's using block but disposed after it, so the
			// server is killed while the client keeps running.
			player = Players.InLobby(server, "Asha");
		}
		using (player)
		{
			// Up to 70 seconds are allowed for the client to notice the lost connection.
			Assert.Contains("\"CONNECTION ERROR\"", player.WaitFor("CONNECTION ERROR", 70));
			using (ServerProcess again = new ServerProcess(address))
			{
				player.Do("click 480 454");
				Assert.Contains("\"Lv.1\"", player.WaitFor("\"Lv.1\"", 15));
				// The reconnect sends a normal login with the same user id the first session had.
				Assert.Contains("received login {\"userId\":\"1000\"", again.Log);
			}
		}
	}

	[Fact]
	public void ATimedOutSessionLogsInFastAndRejoinsTheTable()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = Players.Seated(server, "Asha", TableTests.Bottom))
		{
			// "timeout Asha" is a command typed on the server's console.
			server.Type("timeout Asha");
			player.Do("wait 3");
			Assert.Contains("received login fast {\"userId\":\"1000\"", server.Log);
			// Exactly two join or play-now requests are expected: one from being seated and one
			// from rejoining after the fast login.
			Assert.Equal(2, server.Log.Split('\n').Count(l => l.Contains("received join table") || l.Contains("received play now")));
			Assert.Contains("emptySeat", player.WaitFor("emptySeat"));
		}
	}

	[Fact]
	public void TheSameAccountOnASecondClientSendsTheFirstToTheLoginScreen()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player first = Players.InLobby(server, "Asha", true))
		{
			// This second client signs in with the same Facebook id, fbAsha, that InLobby gave the
			// first one.
			using (Player second = new Player(server.address, null, new Dictionary<string, string> { { "FB_USER_ID", "fbAsha" }, { "FB_USER_NAME", "Asha" } }))
			{
				second.Do("wait 4\nclick 470 400");
				second.WaitFor("\"Lv.1\"");
				Assert.Contains("\"DUPLICATE LOGIN!\"", first.WaitFor("DUPLICATE LOGIN"));
				Assert.Contains("\"PLEASE LOGIN\"", first.Do("click 480 454"));
			}
		}
	}

	[Fact]
	public void AServerShutdownShowsItsMessageThenTheLoginScreenAlsoAtTheNextStart()
	{
		using (ServerProcess server = new ServerProcess())
		{
			string dataDir;
			using (Player player = Players.InLobby(server, "Asha"))
			{
				server.Type("shutdown");
				Assert.Contains("\"Server is shutting down \\n Will restart in few minutes\"", player.WaitFor("Server is shutting down"));
				Assert.Contains("\"PLEASE LOGIN\"", player.Do("click 480 454"));
				dataDir = player.dataDir;
			}
			// As after a logout, the shutdown must leave isLoggedIn false on disk, so the next
			// start shows the login screen.
			Assert.Contains("\"isLoggedIn\\\":false", System.IO.File.ReadAllText(System.IO.Path.Combine(dataDir, "PlayerPrefs.json")));
			using (Player again = new Player(server.address, dataDir))
				Assert.Contains("\"PLEASE LOGIN\"", again.Do("wait 4"));
		}
	}
}
