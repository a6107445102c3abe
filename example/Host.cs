/*
 * Carries out one typed command at a time against the simulated Unity state and returns what that
 * command printed. Run splits the line into a command word and the rest, and then does one of four
 * things: it changes the Input fields, steps frames, prints the scene, or loads a level through
 * PlayerLoop. Frames is the only place time moves forward, and after each frame it reports script
 * errors and level changes. Show and ShowObject read the objects PlayerLoop holds, and Shown
 * decides whether inactive objects are included. Bad arguments come back as "error:" lines and do
 * not throw.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays Unity's part for a typed command: holds input, runs frames of 1/30 s, and prints what
/// the screen shows. Each command answers with the lines it prints.
/// </summary>
public static class Host
{
	public const float Frame = 1f / 30;

	public static string Run (string line)
	{
		StringBuilder output = new StringBuilder ();
		// Splitting with a count of 2 keeps everything after the first word together, so names and
		// text that contain spaces pass through whole; rest is then trimmed.
		string [] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words [0] : "";
		string rest = words.Length > 1 ? words [1].Trim () : "";
		try {
			switch (command) {
			case "":
				break;
			case "hold":
				Input.held.Add (rest);
				break;
			case "release":
				Input.held.Remove (rest);
				break;
			case "axis":
				string [] axis = rest.Split (' ');
				// The axis command takes a name and a value, e.g. "axis Horizontal -1". If the
				// value is missing, the indexing throws IndexOutOfRangeException, which the catch
				// below turns into an error line. The invariant culture means "0.5" always parses
				// with a dot.
				Input.axes [axis [0]] = float.Parse (axis [1], CultureInfo.InvariantCulture);
				break;
			case "mouse":
				string [] xy = rest.Split (' ');
				Input.mousePosition = new Vector3 (float.Parse (xy [0], CultureInfo.InvariantCulture), float.Parse (xy [1], CultureInfo.InvariantCulture), 0);
				break;
			case "type":
				Input.inputString = rest;
				// The typed string is visible for exactly one frame and is cleared afterwards, so
				// scripts that poll it never see the same text twice.
				Frames (1, output);
				Input.inputString = "";
				break;
			case "wait":
				// Seconds are converted to a whole number of 1/30 s frames: "wait 1" runs 30
				// frames and "wait 0.1" runs 3. A zero or negative time runs no frames.
				Frames ((int)Math.Round (float.Parse (rest, CultureInfo.InvariantCulture) / Frame), output);
				break;
			case "show":
				output.Append (rest == "" ? Show () : ShowObject (rest));
				break;
			case "level":
				// A name PlayerLoop does not know throws here, before any state changes.
				if (!PlayerLoop.IsLevel (rest)) throw new ArgumentException ("no level " + rest);
				// A track loaded here, not from the track map, saves its results under its own number.
				if (int.TryParse (rest, out int track) && track >= Globals.lvl_track1 && track <= Globals.lvl_track9) Globals.lev = track;
				// The level line is printed after loading, so a level load always answers with its
				// number and name.
				PlayerLoop.Load (rest);
				output.AppendLine (Level ());
				break;
			case "quit":
				// Setting this flag stops Frames at its next check, so later wait and type
				// commands run no frames.
				PlayerLoop.quit = true;
				break;
			default:
				throw new ArgumentException ("unknown command " + command);
			}
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			output.AppendLine ("error: " + e.Message);
		}
		return output.ToString ();
	}

	/// <summary>Runs frames, saying where a level loads or a script fails; Application.Quit stops it.</summary>
	static void Frames (int count, StringBuilder output)
	{
		// The quit flag is checked before every frame, so a quit during a long wait stops the
		// remaining frames.
		for (int i = 0; i < count && !PlayerLoop.quit; i++) {
			// The level is compared across a single step, so a change is printed once, in the
			// frame where it happens.
			string before = Level ();
			PlayerLoop.Step (Frame);
			foreach (string error in PlayerLoop.errors) output.AppendLine ("error: " + error);
			// The errors are cleared so they are not printed again after the next frame.
			PlayerLoop.errors.Clear ();
			if (Level () != before) output.AppendLine (Level ());
		}
	}

	public static string Level ()
	{
		// Named scenes have a negative number and print only their name, e.g. "level trailertour".
		// Numbered levels print both, e.g. "level 5 track5".
		return "level " + (PlayerLoop.loadedLevel >= 0 ? PlayerLoop.loadedLevel + " " : "") + PlayerLoop.loadedLevelName;
	}

	/// <summary>How far from a camera a world object can be seen; menus park theirs at x 10000, off screen.</summary>
	const float InView = 1000;

	/// <summary>The level, then every text, GUI text and texture shown, one a line.</summary>
	public static string Show ()
	{
		StringBuilder output = new StringBuilder (Level () + "\n");
		// Only enabled cameras on active objects take part in the distance test below.
		Camera [] cameras = Shown ().Select (g => g.camera).Where (c => c != null && c.enabled).ToArray ();
		foreach (GameObject go in Shown ()) {
			// With no camera at all, every object counts as in view. Otherwise an object at x
			// 10000, seen by a camera at the origin, is 10000 away, which is more than 1000, so it
			// is hidden.
			bool inView = cameras.Length == 0 || cameras.Any (c => Vector3.Distance (c.transform.position, go.transform.position) < InView);
			TextMesh mesh = go.GetComponent<TextMesh> ();
			// Out-of-view objects print neither text nor texture, but their GUI text and GUI
			// texture are still listed because those checks stand outside this chain.
			if (!inView) {
			} else if (mesh != null && !string.IsNullOrEmpty (mesh.text) && (go.renderer == null || go.renderer.enabled))
				output.AppendLine ("text " + go.name + ": " + OneLine (mesh.text));
			else if (go.renderer != null && go.renderer.enabled && go.renderer.material.mainTexture != null)
				output.AppendLine ("texture " + go.name + ": " + go.renderer.material.mainTexture.name);
			if (go.guiText != null && go.guiText.enabled && !string.IsNullOrEmpty (go.guiText.text))
				output.AppendLine ("guitext " + go.name + ": " + OneLine (go.guiText.text));
			if (go.guiTexture != null && go.guiTexture.enabled && go.guiTexture.color.a > 0 && go.guiTexture.texture != null)
				output.AppendLine ("guitexture " + go.name + ": " + go.guiTexture.texture.name + FormattableString.Invariant ($" alpha {go.guiTexture.color.a:0.00}"));
		}
		return output.ToString ();
	}

	/// <summary>One object: active, pose, renderer, texture, its offset and the material's floats, text, colour alpha, animation, sound and volume.</summary>
	public static string ShowObject (string name)
	{
		// Inactive objects are searched too. If several objects share a name, the first one in
		// PlayerLoop's order is used.
		GameObject go = Shown (false).FirstOrDefault (g => g.name == name);
		if (go == null) throw new ArgumentException ("no object " + name);
		Transform t = go.transform;
		StringBuilder output = new StringBuilder ();
		output.Append (name + ": " + (go.activeInHierarchy ? "active" : "inactive"));
		output.Append (" position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale);
		if (go.renderer != null) {
			output.Append (" renderer " + (go.renderer.enabled ? "on" : "off"));
			Material material = go.renderer.material;
			if (material.mainTexture != null) output.Append (" texture " + material.mainTexture.name);
			Vector2 offset = material.mainTextureOffset;
			// The offset is printed only when it is nonzero, to keep the line short.
			if (offset.x != 0 || offset.y != 0) output.Append (FormattableString.Invariant ($" offset {offset.x:0.00} {offset.y:0.00}"));
			foreach (var property in material.floats) output.Append (FormattableString.Invariant ($" {property.Key} {property.Value:0.00}"));
		}
		TextMesh mesh = go.GetComponent<TextMesh> ();
		if (mesh != null) output.Append (" text \"" + OneLine (mesh.text) + "\"" + FormattableString.Invariant ($" alpha {mesh.color.a:0.00}"));
		if (go.guiText != null) output.Append (" guitext " + (go.guiText.enabled ? "on" : "off") + " \"" + OneLine (go.guiText.text) + "\"");
		if (go.guiTexture != null) output.Append (" guitexture " + (go.guiTexture.enabled ? "on" : "off") + FormattableString.Invariant ($" alpha {go.guiTexture.color.a:0.00}") + (go.guiTexture.texture != null ? " " + go.guiTexture.texture.name : ""));
		if (go.animation != null) output.Append (" animation " + (go.animation.playing != null && go.animation.IsPlaying (go.animation.playing) ? go.animation.playing : "none"));
		if (go.audio != null) output.Append ((go.audio.isPlaying ? " sound playing" : " sound stopped") + FormattableString.Invariant ($" volume {go.audio.volume:0.00}"));
		return output.AppendLine ().ToString ();
	}

	static GameObject [] Shown (bool activeOnly = true)
	{
		// With activeOnly false the filter passes every object.
		return PlayerLoop.Objects.Where (g => g.activeInHierarchy || !activeOnly).ToArray ();
	}

	static string OneLine (string text)
	{
		// Null becomes empty, and "A\nB" prints as "A / B", so each report stays on one line.
		return (text ?? "").Replace ("\n", " / ").Trim ();
	}
}
