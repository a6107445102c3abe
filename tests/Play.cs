using System.Linq;
using System.Reflection;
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

	/// <summary>The static fields of Globals and XInput as at launch, taken before any test runs.</summary>
	static readonly (FieldInfo field, object value) [] launch = typeof(Globals).GetFields (BindingFlags.Static | BindingFlags.Public)
		.Concat (typeof(XInput).GetFields (BindingFlags.Static | BindingFlags.Public)).Select (f => (f, f.GetValue (null))).ToArray ();

	public static void Start (string level, params (string key, string value) [] saved)
	{
		PlayerLoop.Reset ();
		foreach ((FieldInfo field, object value) in launch) field.SetValue (null, value);
		XInputDotNetPure.GamePad.Reset ();
		UnityEngine.Screen.SetResolution (1280, 720, false);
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
