using System;
using System.Diagnostics;
using System.IO;

/// <summary>Runs the game as a player does: host/'s program, fed actions on standard input.</summary>
static class HostRun
{
	public static string NewDataDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static string Run(string actions, string dataDir = null, string gameServer = "127.0.0.1:9")
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false
		};
		start.Environment["GAME_DATA_DIR"] = dataDir ?? NewDataDir();
		start.Environment["GAME_SERVER"] = gameServer;
		using (Process game = Process.Start(start))
		{
			game.ErrorDataReceived += (s, e) => { };
			game.BeginErrorReadLine();
			game.StandardInput.Write(actions);
			game.StandardInput.Close();
			string output = game.StandardOutput.ReadToEnd();
			if (!game.WaitForExit(120000)) game.Kill();
			return output;
		}
	}
}
