// Starts the game as a player starts it. The game runs frame after frame; one action a line is read from
// standard input, carried out, and followed by the screen, ended by an empty line.
using System;
using System.Collections.Concurrent;
using System.Threading;

public static class Program
{
	public static void Main()
	{
		BlockingCollection<string> actions = new BlockingCollection<string>();
		new Thread(() =>
		{
			string read;
			while ((read = Console.ReadLine()) != null) actions.Add(read);
			actions.CompleteAdding();
		}) { IsBackground = true }.Start();
		GameHost.Start();
		GameHost.RunFrames(0.5f);
		Console.WriteLine(GameHost.Screen());
		while (!actions.IsCompleted)
		{
			string line;
			if (!actions.TryTake(out line))
			{
				GameHost.RunFrames(GameHost.FrameSeconds);
				continue;
			}
			bool goOn = GameHost.Act(line);
			Console.WriteLine("-- " + line.Trim());
			Console.WriteLine(GameHost.Screen());
			if (!goOn) return;
		}
	}
}
