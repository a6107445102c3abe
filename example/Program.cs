using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part. It loads a level (0, or the number or scene name given), then
/// reads commands from standard input, one a line (see README.md).
/// </summary>
public static class Program
{
	public static int Main (string [] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string prefs = "prefs.txt", start = "0";
		for (int i = 0; i < args.Length; i++) {
			if (args [i] == "--prefs" && i + 1 < args.Length) prefs = args [++i];
			else start = args [i];
		}
		PlayerPrefs.path = Path.GetFullPath (prefs);
		Levels.Register ();
		Console.Write (Host.Run ("level " + start));
		string line;
		while (!PlayerLoop.quit && (line = Console.ReadLine ()) != null)
			Console.Write (Host.Run (line));
		return 0;
	}
}
