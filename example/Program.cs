using System;
using UnityEngine;

/// <summary>
/// Starts the game at its menu scene (or the scene named by the first argument) and runs the
/// commands read from standard input, one a line; end of input ends the run.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Host.PrefsFile = "playerprefs.txt";
		Commands.Start(args.Length > 0 ? args[0] : "BZO_map");
		string line;
		while ((line = Console.ReadLine()) != null) Commands.Execute(line);
		return 0;
	}
}
