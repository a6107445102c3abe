using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the example's levels through the stand-in's player loop, as the console does, from a
/// fresh start (a level, or none for null): no objects, Globals and XInput as at launch, saved keys only those given.
/// </summary>
static class Play
{
	static bool registered;

	public static void Start (string level, params (string key, string value) [] saved)
	{
		PlayerLoop.Reset ();
		typeof(Globals).TypeInitializer.Invoke (null, null);
		typeof(XInput).TypeInitializer?.Invoke (null, null);
		XInputDotNetPure.GamePad.Reset ();
		PlayerPrefs.path = null;
		PlayerPrefs.DeleteAll ();
		foreach ((string key, string value) in saved) PlayerPrefs.SetString (key, value);
		if (!registered) Levels.Register ();
		registered = true;
		if (level != null) Do ("level " + level);
	}

	/// <summary>Runs console commands; a script's error fails the test.</summary>
	public static string Do (params string [] commands)
	{
		string output = string.Concat (commands.Select (Host.Run));
		Assert.DoesNotContain ("error:", output);
		return output;
	}

	/// <summary>Holds a button for one frame.</summary>
	public static string Press (string button)
	{
		return Do ("hold " + button, "wait 0.034", "release " + button);
	}

	public static string Screen ()
	{
		return Host.Show ();
	}

	public static int Level { get { return PlayerLoop.loadedLevel; } }

	public static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<TextMesh> ().text;
	}
}
