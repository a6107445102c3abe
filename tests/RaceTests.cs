using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The race on a track level: intro, racing, laps and places, the modes' rules, the finish.</summary>
public class RaceTests
{
	/// <summary>Runs half seconds until the condition holds, failing after the given seconds.</summary>
	static void WaitFor (Func<bool> condition, float seconds)
	{
		for (float waited = 0; !condition (); waited += 0.5f) {
			Assert.True (waited < seconds, "still waiting after " + seconds + " s");
			Play.Do ("wait 0.5");
		}
	}

	[Fact]
	public void OnePlayerRaceOnTrackOneFromTheMenuToTheUnlock ()
	{
		Play.Start ("10", ("FirstTime", "0"));
		Play.Do ("wait 2");
		Play.Press ("MenuOK");
		Play.Do ("wait 1");
		Play.Press ("MenuOK");
		WaitFor (() => Play.Level == 1, 5);

		// Three fly-bys, then 3, 2, 1 and GO from the player's own camera.
		WaitFor (() => Play.Text ("hudtextpos0") == "ready...", 15);
		Assert.Contains ("texture hudQuad0: count3", Play.Screen ());
		Assert.Contains ("text placename1: CPU-PLAYER1", Play.Screen ());
		Play.Do ("wait 3");
		Assert.Contains ("texture hudQuad0: countGO", Play.Screen ());
		GUITexture fade = GameObject.Find ("blackfade").guiTexture;
		Assert.True (fade.color.a <= 0);
		Play.Do ("wait 1.5");
		Assert.Equal ("0/3", Play.Text ("hudlap0"));
		Assert.Equal ("pos", Play.Text ("hudtextpos0"));
		Assert.Equal ("1st", Play.Text ("hudpos0"));
		Assert.Equal ("100%", Play.Text ("hudboost0"));
		int cruising = int.Parse (Play.Text ("hudspeed0"));

		// Typed input: the boost button speeds the bike up and uses the boost; the axis turns it.
		Play.Do ("hold Fire1", "axis Horizontal 1", "wait 0.5", "release Fire1", "axis Horizontal 0");
		Assert.True (int.Parse (Play.Text ("hudspeed0")) > cruising);
		Assert.NotEqual ("100%", Play.Text ("hudboost0"));
		Assert.NotEqual (0, GameObject.Find ("player0").transform.eulerAngles.z);

		// The lap line: the lap time shows for a second, then the lap count.
		WaitFor (() => Play.Text ("hudtextlap0") == "best time", 60);
		Assert.EndsWith ("sec", Play.Text ("hudlap0"));
		Play.Do ("wait 1.5");
		Assert.Equal ("1/3", Play.Text ("hudlap0"));
		Assert.True (fade.color.a <= 0);

		// The finish: the results show and are saved; MenuOK leads to the title, which opens the
		// unlock screen for this first win, then shows it.
		WaitFor (() => GameObject.Find ("posteventstuff") != null, 120);
		Assert.Contains ("texture hudQuad0: finish", Play.Screen ());
		Assert.Equal ("1", PlayerPrefs.GetString ("posraceforward1", null));
		Assert.NotEqual ("0", PlayerPrefs.GetString ("timeraceforward1", "0"));
		Assert.Equal ("1", PlayerPrefs.GetString ("upgrades0", null));
		Assert.Equal ("0", PlayerPrefs.GetString ("FirstTime", null));
		Play.Press ("MenuOK");
		Play.Do ("wait 0.1");
		Assert.Equal (17, Play.Level);
		WaitFor (() => Play.Level == 10, 10);
		Play.Do ("wait 1");
		Assert.Equal ("NEW UPGRADE UNLOCKED\nNEW TRACKS UNLOCKED", Play.Text ("lbl_unlocktitle"));
		Assert.StartsWith ("+1 VEHICLE UPGRADE\n" + Globals.track2name, Play.Text ("lbl_unlocks"));
		Assert.Equal ("1/90", Play.Text ("lbl_completed"));
	}

	[Fact]
	public void ReverseRaceCountsOnlyRealLapsAndSavesARealLapTime ()
	{
		Play.Start ("2");
		Globals.direction = "reverse";
		WaitFor (() => Play.Text ("hudlap0") == "0/3", 30);
		float go = Time.time;
		// Turned round, the racers cross the lap line just after the start, which is no lap; each
		// lap done shows its time.
		List<float> lapsDone = new List<float> ();
		bool timing = false;
		WaitFor (() => {
			if (Play.Text ("hudlap0").EndsWith ("sec") && !timing) lapsDone.Add (Time.time - go);
			timing = Play.Text ("hudlap0").EndsWith ("sec");
			return GameObject.Find ("posteventstuff") != null;
		}, 200);
		Assert.Equal (3, lapsDone.Count);
		Assert.True (lapsDone [0] > 30, "a lap after " + lapsDone [0] + " s");
		Assert.InRange (float.Parse (PlayerPrefs.GetString ("timeracereverse2", "0")), 30, 60);
		// The finished racer drives on, and its lap count stays at the total.
		Play.Do ("wait 60");
		WaitFor (() => !Play.Text ("hudlap0").EndsWith ("sec"), 20);
		Assert.Equal ("3/3", Play.Text ("hudlap0"));
	}

	static bool Heard (string sound)
	{
		return Play.Do ("show " + sound).Contains ("sound playing");
	}

	[Fact]
	public void EliminatorTakesTheLastRacerOutAtEachOfTheFirstFourLaps ()
	{
		Play.Start ("2");
		Globals.mode = "elim";
		WaitFor (() => Play.Text ("hudlap0") == "0/5", 20);
		foreach (string voice in new [] { "snd_elim5", "snd_elim4", "snd_elim3", "snd_elim2" })
			WaitFor (() => Heard (voice), 90);
		WaitFor (() => GameObject.Find ("posteventstuff") != null, 60);
		Assert.Equal ("1", PlayerPrefs.GetString ("poselimforward2", null));
		GameLogic logic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
		Assert.Equal (logic.eliminated, logic.ghost);
		Assert.Equal ("elim", Globals.prevunlock);
		Assert.Equal ("0", PlayerPrefs.GetString ("upgrades0", "0"));
	}

	[Fact]
	public void SurvivalCountdownGainsSevenSecondsALapAndEndsTheRaceAtZero ()
	{
		Play.Start ("2");
		Globals.mode = "survival";
		WaitFor (() => Play.Text ("hudtextpos0") == "time", 20);
		Assert.Equal ("1st", Play.Text ("hudlap0"));
		WaitFor (() => Play.Text ("hudtextlap0") == "best time", 45);
		Assert.True (Heard ("snd_extend"));
		Play.Do ("wait 1.5");
		// 45 s, less a lap of about 38 s and the 1.5 s waited, plus 7.
		Assert.InRange (int.Parse (Play.Text ("hudpos0").Replace ("sec", "")), 11, 13);
		WaitFor (() => GameObject.Find ("posteventstuff") != null, 15);
		Assert.Equal ("0 sec", Play.Text ("hudpos0"));
		Assert.Equal ("1", PlayerPrefs.GetString ("possurvivalforward2", null));
	}

	[Fact]
	public void TimeTrialRacesAloneAndKeepsTheBestLapSaved ()
	{
		Play.Start ("2", ("timetimeforward2", "30"));
		Globals.mode = "time";
		Play.Do ("wait 1");
		Assert.Null (GameObject.Find ("player1"));
		WaitFor (() => Play.Text ("hudtextpos0") == "time", 20);
		Assert.EndsWith ("sec", Play.Text ("hudpos0"));
		WaitFor (() => GameObject.Find ("posteventstuff") != null, 130);
		Assert.Equal ("30", PlayerPrefs.GetString ("timetimeforward2", null));
		Assert.False ((PlayerPrefs.GetString ("postimeforward2", null) != null));
		Assert.Equal ("", Globals.prevunlock);
	}

	[Fact]
	public void TutorialRaceOnTrackOneFliesItsOwnCamerasAndPausesForHints ()
	{
		Play.Start ("1");
		Play.Do ("wait 1");
		Assert.Equal (50, GameObject.Find ("thecamera0").transform.position.x, 1);
		GUIText hint = GameObject.Find ("Tut_Sub").guiText;
		WaitFor (() => hint.text == "STEER LEFT AND RIGHT", 16);
		Assert.Equal (0, Time.timeScale);
		Play.Do ("wait 4.1");
		Assert.Null (hint.text);
		Assert.Equal (1, Time.timeScale);
		WaitFor (() => hint.text == "HOLD BOOST", 10);
		Assert.Equal (0, Time.timeScale);
		// The last hint waits for the player's first impact, and shows once.
		WaitFor (() => hint.text == "RAM OTHER RIDERS", 130);
		Assert.Equal ("impact", Play.Text ("hudtextlap0"));
		Assert.Equal (0, Time.timeScale);
		Play.Do ("wait 4.1");
		WaitFor (() => Play.Text ("hudtextlap0") == "impact" && Time.timeScale == 1, 60);
		Assert.Null (hint.text);
	}
}
