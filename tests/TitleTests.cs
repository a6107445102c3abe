using System;
using UnityEngine;
using Xunit;

/// <summary>The title level: title screen, main menu, track map and options.</summary>
public class TitleTests
{
	/// <summary>Where a group or panel is: at rest (x 0) on screen, parked at x 10000 off it.</summary>
	static float X (string name)
	{
		return GameObject.Find (name).transform.position.x;
	}

	/// <summary>Pushes a menu axis one way for a frame, steps times (negative: the other way).</summary>
	static void Step (string axis, int steps)
	{
		for (int i = 0; i < Math.Abs (steps); i++)
			Play.Do ("axis " + axis + " " + Math.Sign (steps), "wait 0.034", "axis " + axis + " 0", "wait 0.25");
	}

	/// <summary>
	/// Play.Start on the title, with the Globals it reads back as at launch: Play.Start's
	/// TypeInitializer call does not rerun Globals' initialisers on .NET.
	/// </summary>
	static void Start (params (string, string) [] saved)
	{
		Play.Start ("10", saved);
		(Globals.juststarted, Globals.unlocked, Globals.isvr) = (true, 1, 0);
		Globals.prevunlock = Globals.prevunlocklev = Globals.prevunlockdirection = "";
	}

	/// <summary>The title as a race leaves it: straight into the main menu.</summary>
	static void MainMenu (params (string, string) [] saved)
	{
		Start (saved);
		Globals.juststarted = false;
		Play.Do ("wait 0.6");
	}

	[Fact]
	public void TitleScreen_FadesInRestoresSavesOpensWonTracksAndLeadsToTheMainMenu ()
	{
		Start (("upgrades0", "4"), ("modaccel0", "1.3"), ("posraceforward1", "1"), ("posmarathonforward1", "1"), ("posmarathonreverse5", "1"));
		Play.Do ("wait 0.5");
		Assert.Contains ("guitexture fade: fade alpha 0.50", Play.Screen ());
		Play.Do ("wait 0.7");
		string screen = Play.Screen ();
		Assert.DoesNotContain ("guitexture fade", screen);
		Assert.Contains ("texture titlelogo: titlelogo_imghover", screen);
		Assert.Contains ("texture pressstart: pressstartKey", screen);
		Assert.Contains ("texture track12: track12_img\n", screen);
		Assert.Contains ("texture track4: track4_imglocked", screen);
		Assert.Contains ("texture vrmode: vrmode_img\n", screen);
		Assert.Equal ("WIN 1 MORE MARATHON\nEVENT TO UNLOCK\nEPISODE 2", Play.Text ("lbl_objective"));
		Assert.Equal (("4", "1.3"), (PlayerPrefs.GetString ("upgrades3"), PlayerPrefs.GetString ("modaccel2")));
		Play.Press ("MenuOK");
		Play.Do ("wait 0.5");
		Assert.Equal ((10000f, 0f), (X ("titleScreen"), X ("mainMenu")));
	}

	[Fact]
	public void TitleScreen_FreshSaveGivesEverySlotTheDefaultsAndLocksAllButTrack1 ()
	{
		Start ();
		Play.Do ("wait 0.1");
		Assert.Equal (("0.5", "0.7"), (PlayerPrefs.GetString ("modtopspeed3"), PlayerPrefs.GetString ("modsteering1")));
		Assert.Equal ("WIN THE FIRST RACE\nTO UNLOCK EPISODE 1", Play.Text ("lbl_objective"));
		string screen = Play.Screen ();
		Assert.Contains ("texture track1: track1_img\n", screen);
		Assert.Contains ("texture track2: track2_imglocked", screen);
		Assert.Contains ("texture twoplayer: twoplayer_imglocked", screen);
	}

	[Fact]
	public void TitleScreen_FirstRaceWinShowsTheUnlockLevelThenTheNewTracksAndLaterUnlocksStillLoad ()
	{
		Start (("posraceforward1", "1"));
		(Globals.prevunlock, Globals.prevunlocklev, Globals.prevunlockdirection) = ("race", "1", "FORWARD");
		Play.Do ("wait 0.1");
		Assert.Equal (17, Play.Level);
		Play.Do ("level 10", "wait 0.1");
		Assert.Equal ("NEW UPGRADE UNLOCKED\nNEW TRACKS UNLOCKED", Play.Text ("lbl_unlocktitle"));
		Assert.Equal ("+1 VEHICLE UPGRADE\nSANDBOX\nMEGATROPOLIS\nMULTIPLAYER MODE\nVR MODE\n", Play.Text ("lbl_unlocks"));
		Play.Do ("wait 0.4");
		Assert.DoesNotContain ("titlelogo", Play.Screen ());
		Play.Press ("MenuOK");
		Play.Do ("wait 0.5");
		Assert.Equal (0f, X ("mainMenu"));
		// The third marathon win, later in the same session.
		for (int n = 1; n <= 3; n++) PlayerPrefs.SetString ("posmarathonforward" + n, "1");
		Globals.prevunlock = "marathon";
		Play.Do ("level 10", "wait 0.1");
		Assert.Equal (18, Play.Level);
	}

	[Fact]
	public void TitleScreen_NinthMarathonWinInVRAndTheLastLoadTheirLevels ()
	{
		foreach ((int wins, int vr, int level) in new [] { (9, 1, 24), (18, 0, 20) }) {
			(string, string) [] saved = new (string, string) [wins];
			for (int i = 0; i < wins; i++) saved [i] = ("posmarathon" + (i < 9 ? "forward" : "reverse") + (i % 9 + 1), "1");
			Start (saved);
			(Globals.prevunlock, Globals.isvr) = ("marathon", vr);
			Play.Do ("wait 0.1");
			Assert.Equal (level, Play.Level);
		}
	}

	[Fact]
	public void MainMenu_CountsProgressOpensTheMapForFourAndSendsOnePlayerToTheTutorialFirst ()
	{
		MainMenu (("posraceforward1", "1"), ("timetimereverse2", "61.5"));
		Assert.Equal (("2/90", "2%"), (Play.Text ("lbl_completed"), Play.Text ("lbl_progress")));
		Step ("MenuUD", 3);
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Assert.Equal ("FOUR PLAYERS", Play.Text ("lbl_pname"));
		Play.Press ("MenuCancel");
		Play.Do ("wait 0.6");
		Play.Press ("MenuOK");
		Play.Do ("wait 1.5");
		Assert.Equal ((14, 1), (Play.Level, Globals.nextlev));
	}

	[Fact]
	public void TrackMap_ShowsTheHoveredTrackGoesBackAndOpensEventChoiceWithTheClickedTrack ()
	{
		MainMenu (("FirstTime", "0"), ("posraceforward1", "1"), ("timeraceforward1", "70.1"), ("posmarathonforward1", "1"));
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Assert.Equal (0f, X ("mapscreen"));
		Assert.Equal ("NEON CITY FORWARD", Play.Text ("lbl_trackname"));
		Assert.Equal ("EVENTS TRIED: 1/5\nEVENTS WON: 2/4\nMARATHON COMPLETE", Play.Text ("lbl_trackstats"));
		Assert.Contains ("texture preview: map_tex1", Play.Screen ());
		Step ("MenuLR", 3);
		Assert.Equal (("TRACK LOCKED", "WIN THREE MARATHONS\nTO UNLOCK THIS TRACK"), (Play.Text ("lbl_trackname"), Play.Text ("lbl_unlockhelp")));
		Play.Press ("MenuCancel");
		Play.Do ("wait 0.6");
		Assert.Equal ((10000f, 0f), (X ("mapscreen"), X ("mainMenu")));
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Step ("MenuLR", -7);
		Assert.Equal ("MEGATROPOLIS REVERSE", Play.Text ("lbl_trackname"));
		Assert.True (GameObject.Find ("preview").transform.localScale.x < 0);
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Assert.Equal ((3, "reverse"), (Globals.lev, Globals.direction));
		Assert.NotEqual (10000f, X ("eventSel"));
	}

	[Fact]
	public void Options_SetScreenSizeAndANameGoBackThenDeleteSavedData ()
	{
		MainMenu (("posraceforward1", "1"));
		Step ("MenuUD", -2);
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Step ("MenuUD", 2);
		Play.Do ("axis MenuLR 1", "wait 0.034", "axis MenuLR 0");
		Assert.Equal (("1920 x 1080", "1920"), (Play.Text ("res"), PlayerPrefs.GetString ("screenwidth")));
		Play.Do ("wait 0.6", "axis MenuLR -1", "wait 0.034", "axis MenuLR 0");
		Assert.Equal (("1280 x 720", 1280), (Play.Text ("res"), Screen.width));
		Step ("MenuUD", 1);
		Assert.Equal ("TYPE YOUR TEXT WITH THE KEYBOARD", Play.Text ("lbl_name1"));
		Play.Do ("type ZED");
		Assert.Equal (("ZED", "ZED"), (Play.Text ("name1"), PlayerPrefs.GetString ("p0name")));
		Play.Press ("MenuCancel");
		Play.Do ("wait 0.6");
		Assert.Equal ((10000f, 0f), (X ("optionsscreen"), X ("mainMenu")));
		Step ("MenuUD", -2);
		Play.Press ("MenuOK");
		Play.Do ("wait 0.6");
		Step ("MenuUD", -1);
		Play.Press ("MenuOK");
		Play.Do ("wait 1.5");
		Assert.Equal ((10, false), (Play.Level, PlayerPrefs.HasKey ("p0name")));
	}
}
