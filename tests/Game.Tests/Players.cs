using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

/// <summary>The game server stand-in, started on a free loopback port for one test.</summary>
sealed class ServerProcess : IDisposable
{
	readonly Process process;
	readonly List<string> log = new List<string>();
	public readonly string address;

	public ServerProcess(string address = null)
	{
		if (address == null)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			address = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		this.address = address;
		ProcessStartInfo start = Players.Dotnet("GameServer.dll");
		start.Environment["GAME_SERVER"] = address;
		start.Environment["GAME_SERVER_TRACE"] = "1";
		process = Process.Start(start);
		process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.Add(e.Data); };
		process.BeginErrorReadLine();
		while (!Log.Contains("listening")) Thread.Sleep(50);
	}

	public string Log { get { lock (log) return string.Join("\n", log); } }

	/// <summary>A line typed on the server's console.</summary>
	public void Type(string line) { process.StandardInput.WriteLine(line); }

	public string LastOneTimePassword { get { return Regex.Matches(Log, @"one-time password is (\d+)").Last().Groups[1].Value; } }

	public void Dispose() { try { process.Kill(); } catch (InvalidOperationException) { } }
}

/// <summary>One player running the game through host/'s program: an action in, the screen printed after it out.</summary>
sealed class Player : IDisposable
{
	readonly Process process;
	public readonly string dataDir;
	public string Screen { get; private set; }
	/// <summary>Every screen printed so far, with the sounds and vibrations listed under each.</summary>
	public string Printed { get { return printed.ToString(); } }
	readonly System.Text.StringBuilder printed = new System.Text.StringBuilder();

	public Player(string server, string dataDir = null, IDictionary<string, string> settings = null)
	{
		this.dataDir = dataDir ?? Players.NewDataDir();
		ProcessStartInfo start = Players.Dotnet("Host.dll");
		start.Environment["GAME_DATA_DIR"] = this.dataDir;
		start.Environment["GAME_SERVER"] = server ?? "127.0.0.1:9";
		foreach (var setting in settings ?? new Dictionary<string, string>()) start.Environment[setting.Key] = setting.Value;
		process = Process.Start(start);
		process.ErrorDataReceived += (s, e) => { };
		process.BeginErrorReadLine();
		Screen = ReadScreen();
	}

	string ReadScreen()
	{
		List<string> lines = new List<string>();
		string line;
		while ((line = process.StandardOutput.ReadLine()) != null && line.Length > 0) lines.Add(line);
		string screen = string.Join("\n", lines);
		printed.Append(screen).Append("\n\n");
		return screen;
	}

	/// <summary>Carries out the actions, one a line, and gives the screen printed after the last.</summary>
	public string Do(string actions)
	{
		foreach (string action in actions.Split('\n'))
		{
			process.StandardInput.WriteLine(action);
			Screen = ReadScreen();
		}
		return Screen;
	}

	/// <summary>Waits until the screen shows the text, up to the seconds given.</summary>
	public string WaitFor(string text, int seconds = 10)
	{
		for (int i = 0; i < seconds * 2 && !Screen.Contains(text); i++) Do("wait 0.1");
		return Screen;
	}

	public void Dispose()
	{
		try { process.StandardInput.WriteLine("quit"); process.WaitForExit(5000); } catch (Exception) { }
		try { process.Kill(); } catch (InvalidOperationException) { }
	}
}

static class Players
{
	/// <summary>A guest who has named itself and reached the lobby; with facebook, one signed in through the
	/// Facebook stand-in as fb + name, with the Facebook friends given (FB_FRIENDS).</summary>
	public static Player InLobby(ServerProcess server, string name, bool facebook = false, string friends = "")
	{
		Player player = new Player(server.address, null, facebook
			? new Dictionary<string, string> { { "FB_USER_ID", "fb" + name }, { "FB_USER_NAME", name }, { "FB_FRIENDS", friends } } : null);
		player.Do("wait 4\nclick 470 " + (facebook ? "400" : "330"));
		CloseDailyBonus(player);
		player.WaitFor("Enter Player Name");
		player.Do(facebook ? "click 470 580" : "click 470 460\ntype " + name + "\nclick 470 580");
		player.WaitFor("\"Lv.1\"");
		return player;
	}

	/// <summary>The daily bonus popup of a player's first login of the day, closed.</summary>
	public static void CloseDailyBonus(Player player)
	{
		player.WaitFor("DAILY BONUS");
		player.Do("click 470 67");
	}

	/// <summary>Quick play, then the seat clicked at (x, y) with the lowest buy-in.</summary>
	public static Player Seated(ServerProcess server, string name, string seat, bool facebook = false)
	{
		Player player = InLobby(server, name, facebook);
		player.Do("click 150 350");
		player.WaitFor("emptySeat");
		player.Do("click " + seat);
		player.WaitFor("\"OK\"");
		player.Do("click 479 336");
		player.WaitFor("\"" + name + "\"");
		return player;
	}

	/// <summary>The chips in hand the lobby shows.</summary>
	public static long Chips(string lobby) { return long.Parse(Regex.Match(lobby, @"Label \(142,70,200,32\) ""(\d+)""").Groups[1].Value); }

	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static ProcessStartInfo Dotnet(string program)
	{
		return new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, program) + "\"")
		{
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false
		};
	}
}
