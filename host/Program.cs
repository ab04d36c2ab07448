// Starts the game as a player starts it, then reads one action a line from standard input and prints the
// screen after each, ended by an empty line.
using System;

public static class Program
{
	public static void Main()
	{
		GameHost.Start();
		GameHost.RunFrames(0.5f);
		Console.WriteLine(GameHost.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			bool goOn = GameHost.Act(line);
			Console.WriteLine("-- " + line.Trim());
			Console.WriteLine(GameHost.Screen());
			if (!goOn) return;
		}
	}
}
