using UnityEngine;

public static partial class Levels
{
	/// <summary>The logo on a fade; the flat camera and the VR rig, one of which LogoScript turns off.</summary>
	static void Logo ()
	{
		Scene.GuiTex ("fade", 1);
		Scene.Obj ("cam").Add<Camera> ();
		Scene.Obj ("OVRCameraControllerD").Add<Camera> ();
		GameObject logo = Scene.Quad ("logo", null, 0, 0, 5);
		logo.renderer.material.mainTexture = Scene.Tex ("logo");
		Scene.SoundOn (logo, 3);
		logo.Add<LogoScript> ();
	}

	static void AttractLoop (bool vr)
	{
		Video (vr ? "attractloopVR" : "attractloop", vr, 75).Add<AttractLoopLogic> ();
	}

	static void Credits ()
	{
		Scene.GuiTex ("fade", 1);
		Cameras ();
		Music (Scene.Obj ("music"));
		GameObject scroll = Scene.Quad ("Quad");
		scroll.renderer.material.mainTexture = Scene.Tex ("credits");
		scroll.Add<CreditsLogic> ();
		GameObject background = Scene.Quad ("background", null, 0, 0, 10);
		background.renderer.material.mainTexture = Scene.Tex ("credits_bg");
		background.Add<CreditScript> ();
	}

	/// <summary>The intro video with its narration, and the subtitle over it in two layers.</summary>
	static void TutorialIntro ()
	{
		Loading ();
		TutorialSubtitleLogic logic = Video ("tutorial", false, 50).Add<TutorialSubtitleLogic> ();
		logic.txtshad = Scene.Text ("subtitleshad", "", null, 0.02f, -2.02f, 1);
		logic.txt = Scene.Text ("subtitle", "", null, 0, -2, 1);
	}

	/// <summary>Eight pages shown one after another on one quad, over the music on the camera.</summary>
	static void QuickTutorial ()
	{
		Loading ();
		Music (Scene.Obj ("cam")).gameObject.Add<Camera> ();
		QuickTutorialScript script = Scene.Quad ("quicktutorial").Add<QuickTutorialScript> ();
		script.fade = Scene.GuiTex ("fade", 1);
		Texture [] pages = new Texture [8];
		for (int i = 0; i < 8; i++) pages [i] = Scene.Tex ("tut" + (i + 1));
		script.renderer.material.mainTexture = pages [0];
		(script.tut1, script.tut2, script.tut3, script.tut4) = (pages [0], pages [1], pages [2], pages [3]);
		(script.tut5, script.tut6, script.tut7, script.tut8) = (pages [4], pages [5], pages [6], pages [7]);
	}

	static void Controls ()
	{
		Loading ();
		Cameras ();
		Music (GameObject.Find ("cam"));
		GameObject screen = Scene.Quad ("controls");
		screen.renderer.material.mainTexture = Scene.Tex ("controls");
		screen.Add<OneScreen> ().fade = Scene.GuiTex ("fade", 1);
	}

	/// <summary>An unlock video and its sound; the first part's scene has no VR version.</summary>
	static void Unlock (int part, bool vr)
	{
		Loading ();
		string name = "unlock0" + part + (vr ? "VR" : "");
		Video (name, vr, 6).Add<UnlockScreenLogic> ().ispart1 = part == 1 ? 1 : 0;
	}

	static void Ending (bool vr)
	{
		Loading ();
		Video (vr ? "endingVR" : "ending", vr, 20).Add<UnlockScreenLogic> ().iscredits = true;
	}

	/// <summary>
	/// A quad playing a movie with its sound: Temp_AttractVid starts both outside VR; in VR the
	/// scripts beside it start the sound and PlayMovie.
	/// </summary>
	static GameObject Video (string name, bool vr, float length)
	{
		GameObject screen = Scene.Quad (name);
		MovieTexture movie = Scene.Movie (name);
		Scene.SoundOn (screen, length);
		screen.Add<Temp_AttractVid> ().movie = movie;
		if (vr) {
			PlayMovie play = screen.Add<PlayMovie> ();
			play.movie = movie;
			play.autostart = false;
		}
		return screen;
	}

	/// <summary>The flat camera, and the VR pair the scripts turn on instead.</summary>
	static void Cameras ()
	{
		Scene.Obj ("cam").Add<Camera> ();
		Scene.Obj ("CameraLeft").Add<Camera> ().enabled = false;
		Scene.Obj ("CameraRight").Add<Camera> ().enabled = false;
	}

	/// <summary>Music that plays from the level's start, looping.</summary>
	static AudioSource Music (GameObject go)
	{
		AudioSource music = Scene.SoundOn (go, 120);
		music.loop = true;
		music.Play ();
		return music;
	}

	static void Loading ()
	{
		Scene.GuiText ("loadingscreen", "LOADING...", false);
	}
}
