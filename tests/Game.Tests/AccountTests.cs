/*
 * Drives the game client, run as a separate process, against a server process through clicks,
 * typing and waits, then checks the printed screen, the server log and the saved preferences.
 * Covers guest, e-mail and Facebook sign-in, logout, and the local checks made before anything is
 * sent. FirstLogin and Register are shared steps that other test classes also call. Each test
 * starts its own server, and a second Player built on the same data directory stands in for the
 * next start of the game.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class AccountTests
{
	const string GuestLogin = "click 470 330", TeenPattiLogin = "click 470 480", Settings = "click 920 40", Logout = "click 300 130";

	/// <summary>
	/// Logs in as a guest and names the player, then returns the first screen that shows "Lv.1",
	/// which the callers treat as the lobby.
	/// </summary>
	static string FirstLogin(Player player, string name)
	{
		player.Do("wait 4\n" + GuestLogin);
		Players.CloseDailyBonus(player);
		Assert.Contains("\"Enter Player Name\"", player.WaitFor("Enter Player Name"));
		// The name is typed only when it is non-empty, so an empty name leaves the field
		// untouched; AnEmptyNameBecomesGuest relies on this to get the default name.
		player.Do("click 470 460" + (name.Length > 0 ? "\ntype " + name : "") + "\ndrag 700 250 300 250\nclick 470 580");
		return player.WaitFor("\"Lv.1\"");
	}

	[Fact]
	public void GuestNamesItselfOnFirstLoginAndIsLoggedStraightBackIn()
	{
		using (ServerProcess server = new ServerProcess())
		{
			string dataDir;
			using (Player player = new Player(server.address))
			{
				string lobby = FirstLogin(player, "Asha");
				Assert.Contains("Label (100,5,200,40) \"Asha\"", lobby);
				// The chip count is checked at a fixed label rectangle, the same one that
				// Players.Chips parses.
				Assert.Contains("Label (142,70,200,32) \"50500\"", lobby);
				Assert.Contains("received set player avtar", server.Log);
				dataDir = player.dataDir;
			}
			// Reusing dataDir keeps the saved preferences, so the second start must go straight to
			// the named player, with no name prompt.
			using (Player again = new Player(server.address, dataDir))
			{
				string lobby = again.WaitFor("\"Asha\"");
				Assert.Contains("Label (100,5,200,40) \"Asha\"", lobby);
				Assert.DoesNotContain("Enter Player Name", lobby);
			}
		}
	}

	[Fact]
	public void AnEmptyNameBecomesGuest()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = new Player(server.address))
		{
			Assert.Contains("Label (100,5,200,40) \"Guest\"", FirstLogin(player, ""));
			Assert.Contains("received change name {\"name\":\"Guest\"}", server.Log);
		}
	}

	/// <summary>
	/// Opens the e-mail sign-up form, fills in e-mail, password and confirmation in that order, and
	/// submits; the server argument is not read here.
	/// </summary>
	internal static void Register(Player player, ServerProcess server, string email, string password, string confirm)
	{
		player.Do("wait 4\n" + TeenPattiLogin + "\nclick 440 450\nclick 450 320\ntype " + email
			+ "\nclick 450 390\ntype " + password + "\nclick 450 460\ntype " + confirm + "\nclick 470 560");
	}

	[Fact]
	public void EmailAccountIsRegisteredWithTheOneTimePasswordThenLogsOutAndBackIn()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = new Player(server.address))
		{
			Register(player, server, "asha@mail.test", "secret1", "secret1");
			Assert.Contains("\"Your one time password has been e-mailed to you\"", player.WaitFor("e-mailed"));
			// A deliberately wrong code comes first, so the error message is checked before the
			// real code from the server log is used.
			player.Do("click 450 340\ntype 0000\nclick 470 430");
			Assert.Contains("\"Please enter correct one time password\"", player.Screen);
			// Four backspaces clear the four digits of "0000" that are still in the field before
			// the real one-time password is typed.
			player.Do("click 480 454\nclick 450 340\ntype \b\b\b\b" + server.LastOneTimePassword + "\nclick 470 430");
			Players.CloseDailyBonus(player);
			player.Do("click 470 460\ntype Asha\nclick 470 580");
			Assert.Contains("\"Asha\"", player.WaitFor("\"Lv.1\""));

			player.Do(Settings + "\n" + Logout);
			Assert.Contains("\"PLEASE LOGIN\"", player.WaitFor("PLEASE LOGIN"));
			Assert.Contains("received log off", server.Log);

			player.Do(TeenPattiLogin + "\nclick 450 320\ntype asha@mail.test\nclick 450 390\ntype secret1\nclick 470 540");
			Assert.Contains("\"Asha\"", player.WaitFor("\"Lv.1\""));
			// The logged JSON fixes the field order and requires the Facebook fields to be null
			// for an e-mail login.
			Assert.Contains("received login {\"userId\":\"1001\",\"facebookId\":null,\"name\":null,\"publicKey\":\"123\",\"profilePicture\":null,\"brivetoEmailId\":\"asha@mail.test\",\"brivetoPswd\":\"secret1\"}", server.Log);
		}
	}

	[Fact]
	public void WrongPasswordShowsTheServersMessageAndAResetPasswordLogsIn()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = new Player(server.address))
		{
			Register(player, server, "ravi@mail.test", "first1", "first1");
			player.WaitFor("e-mailed");
			player.Do("click 450 340\ntype " + server.LastOneTimePassword + "\nclick 470 430");
			Players.CloseDailyBonus(player);
			player.Do("click 470 580");
			player.WaitFor("\"Lv.1\"");
			player.Do(Settings + "\n" + Logout);
			player.WaitFor("PLEASE LOGIN");

			player.Do(TeenPattiLogin + "\nclick 450 320\ntype ravi@mail.test\nclick 450 390\ntype wrong\nclick 470 540");
			string popUp = player.WaitFor("\"ERROR\"");
			Assert.Contains("\"Incorrect password\"", popUp);
			// While the error popup is up, the login Submit button must be drawn disabled.
			Assert.Contains("\"Submit\" [TeenPatti/Login/TeenPatti] (disabled)", popUp);

			player.Do("click 480 454\nclick 530 455\nclick 450 320\ntype ravi@mail.test\nclick 480 410");
			player.WaitFor("New Password");
			// The reset code is read from the server log through LastOneTimePassword, so it must
			// be the newest one-time password the server printed.
			player.Do("click 450 320\ntype " + server.LastOneTimePassword + "\nclick 450 400\ntype second2\nclick 480 475");
			player.WaitFor("\"Lv.1\"");
			Assert.Contains("received confirm reset pswd {\"brivetoEmailId\":\"ravi@mail.test\",\"otp\":\"" + server.LastOneTimePassword + "\",\"brivetoPswd\":\"second2\",\"publicKey\":\"123\"}", server.Log);
		}
	}

	[Fact]
	public void ADifferentConfirmPasswordIsRefusedBeforeAnythingIsSent()
	{
		using (ServerProcess server = new ServerProcess())
		using (Player player = new Player(server.address))
		{
			Register(player, server, "meena@mail.test", "one", "two");
			Assert.Contains("\"Password and confirm password doesn't match\"", player.Screen);
			// A mismatch must be caught in the client: the server log may hold no register request
			// at all.
			Assert.DoesNotContain("register briveto user", server.Log);
		}
	}

	[Fact]
	public void FacebookSignsInWithItsIdAndSendsTheFriendList()
	{
		using (ServerProcess server = new ServerProcess())
		{
			Dictionary<string, string> facebook = new Dictionary<string, string>
			{
				{ "FB_USER_ID", "fb42" }, { "FB_USER_NAME", "Ravi Kumar" }, { "FB_FRIENDS", "fb7:Meena Rao,fb9:Arjun" }
			};
			// The FB_* variables feed the client's Facebook sign-in; only the first word of the
			// user name reaches the server ("Ravi Kumar" is sent as "Ravi"), and of the friends
			// only the ids are sent.
			using (Player player = new Player(server.address, null, facebook))
			{
				player.Do("wait 4\nclick 470 400");
				player.WaitFor("Enter Player Name");
				Assert.Contains("\"facebookId\":\"fb42\",\"name\":\"Ravi\"", server.Log);
				Assert.Contains("received friend list {\"friends\":[\"fb7\",\"fb9\"]}", server.Log);
			}
			// A client with no Facebook settings goes through the same button, but it must stay on
			// the login screen and send no login for fb42 with a null name.
			using (Player cancelled = new Player(server.address))
			{
				string screen = cancelled.Do("wait 4\nclick 470 400\nwait 1");
				Assert.Contains("\"PLEASE LOGIN\"", screen);
				Assert.DoesNotContain("fb42\",\"name\":null", server.Log);
			}
		}
	}

	[Fact]
	public void LoggingOutLeavesTheLoginScreenForTheNextStart()
	{
		using (ServerProcess server = new ServerProcess())
		{
			string dataDir;
			using (Player player = new Player(server.address))
			{
				FirstLogin(player, "Arjun");
				player.Do(Settings + "\n" + Logout);
				Assert.Contains("\"PLEASE LOGIN\"", player.WaitFor("PLEASE LOGIN"));
				dataDir = player.dataDir;
			}
			// The saved flag sits inside an escaped JSON string in PlayerPrefs.json, so the file
			// holds isLoggedIn\":false with a backslash before the quote.
			Assert.Contains("\"isLoggedIn\\\":false", File.ReadAllText(Path.Combine(dataDir, "PlayerPrefs.json")));
			using (Player again = new Player(server.address, dataDir))
				Assert.Contains("\"PLEASE LOGIN\"", again.Do("wait 4"));
		}
	}
}
