/*
 * Checks Globals' episode jump presets and its sound toggle. The preset test points PlayerPrefs at
 * a temporary file, read back one key per line as name, tab, value. For each preset it counts the
 * lines and checks a few values. isvr is saved as 1 before each jump, and Globals.isvr reads 0
 * after TestForVR.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PresetTests
{
	[Fact]
	public void EachPresetLeavesExactlyItsSavedKeys ()
	{
		Play.Start (null);
		string file = Path.GetTempFileName ();
		PlayerPrefs.path = file;
		// Each row gives a jump, the number of keys it must leave saved, and its expected
		// upgrades0 value.
		foreach ((System.Action jump, int keys, string upgrades) in new (System.Action, int, string) [] {
			(Globals.JumpToEp1GP, 10, "5"), (Globals.JumpToEp2GP, 28, "17"), (Globals.JumpToEp3GP, 55, "35") }) {
			// isvr is saved again before each jump, so every preset is checked for clearing it.
			PlayerPrefs.SetString ("isvr", "1");
			jump ();
			string [] saved = File.ReadAllLines (file);
			Assert.Equal (keys, saved.Length);
			Assert.Contains ("upgrades0\t" + upgrades, saved);
			Assert.Contains ("FirstTime\t0", saved);
			Assert.All (saved.Where (line => line.StartsWith ("pos")), line => Assert.EndsWith ("\t1", line));
			Globals.TestForVR ();
			Assert.Equal (0, Globals.isvr);
		}
		PlayerPrefs.path = null;
		File.Delete (file);
	}

	[Fact]
	public void ToggleSoundMutesAndUnmutesEveryLoadedSource ()
	{
		Play.Start (null);
		AudioSource music = new GameObject ("music").AddComponent<AudioSource> ();
		AudioSource second = music.gameObject.AddComponent<AudioSource> ();
		AudioSource hidden = new GameObject ("hidden").AddComponent<AudioSource> ();
		// The inactive object's source must stay unmuted, so the toggle reaches only sources on
		// active objects.
		hidden.gameObject.active = false;
		// soundoff is set before the call and then applied: 1 mutes and 0 unmutes.
		Globals.soundoff = 1;
		Globals.ToggleSound ();
		Assert.True (music.mute && second.mute);
		Assert.False (hidden.mute);
		Globals.soundoff = 0;
		Globals.ToggleSound ();
		Assert.False (music.mute || second.mute);
	}
}
