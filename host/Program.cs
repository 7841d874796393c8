using System;
using UnityEngine;

/// <summary>
/// The start: plays the Unity player's part on the console. Commands come on standard input, one
/// a line; answers go to standard output, the game's own log to standard error.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Player.Start("PlayerPrefs.txt");
		EngineHost.Frame();
		Console.WriteLine("scene " + EngineHost.LoadedScene + " loaded; commands: tap, wait, enter, stay, exit, hit, part, key, touch, click, stick, show, quit");
		string line;
		while ((line = Console.ReadLine()) != null)
			if (!Player.Execute(line))
				break;
		return 0;
	}
}
