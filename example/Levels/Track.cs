using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// A track level: a stadium-shaped circuit of waypoints (forward runs anticlockwise seen from
	/// above), the lap line and a jump, six racers on the grid just past the line, the four human
	/// players' cameras and HUDs, the intro camera points, sounds and the race's GameLogic; track 1
	/// also holds the tutorial race.
	/// </summary>
	static void Track (int track)
	{
		const float R = 40, L = 160;
		// The path, in waypoints about 10 apart: the start straight at x = R heading +z (its first
		// point 15 past the line, so the nearest-neighbour chain starts forward), a left bend round
		// (0, L), the back straight at x = -R heading -z, a left bend round the origin.
		Transform section = null;
		int n = 0;
		void Section (string name) { section = Scene.Obj (name).transform; }
		void Point (float x, float y, float z, string end = "") { Scene.Obj ("wp" + n++ + end, section, x, y, z).tag = "waypoint"; }
		Section ("straight1");
		for (int k = 1; k <= 15; k++) {
			// A hill from z 65 to 105: two up points, the crest, two down points.
			if (k == 6) Section ("hill1");
			if (k == 11) Section ("straight2");
			Point (R, k == 6 || k == 9 ? 3 : k == 7 || k == 8 ? 6 : 0, 5 + 10 * k, k == 6 || k == 7 ? "up" : k == 9 || k == 10 ? "down" : "");
		}
		// A bend point k of 12 round the half turn that starts at angle from (radians) round (0, z).
		void Bend (int k, float from, float z) { float a = from + System.MathF.PI * (k + 0.5f) / 12; Point (R * System.MathF.Cos (a), 0, z + R * System.MathF.Sin (a)); }
		Section ("left1");
		for (int k = 0; k < 12; k++) Bend (k, 0, L);
		Section ("straight3");
		for (int k = 0; k < 16; k++) {
			// A chicane bulging 5 out (right, then left back), then a straight barrel-roll loop.
			if (k == 3) Section ("right1");
			if (k == 6) Section ("left2");
			if (k == 9) Section ("loop1");
			if (k == 13) Section ("straight4");
			Point (-R - (k >= 3 && k <= 7 ? 5 * System.MathF.Sin (System.MathF.PI * (k - 2) / 6) : 0), 0, L - 5 - 10 * k);
		}
		Section ("leftvertscrew1");
		for (int k = 0; k < 12; k++) {
			if (k == 6) Section ("left3");
			Bend (k, System.MathF.PI, 0);
		}

		GameObject Trigger (string name, float x, float y, float z, Vector3 size)
		{
			GameObject go = Scene.Obj (name, null, x, y, z);
			Collider zone = go.Add<Collider> ();
			zone.isTrigger = true;
			zone.size = size;
			return go;
		}
		// The lap line across the start straight at z 0; the jump over the hill's crest.
		Trigger ("lapline", R, 0, 0, new Vector3 (20, 10, 3)).Add<LapCounterScript> ();
		Trigger ("inair", R, 5, 90, new Vector3 (16, 10, 14)).Add<InAirScript> ();
		void Chevron (string tag, float x, float y, float z)
		{
			GameObject chevron = Scene.Quad ("chevron", null, x, y, z);
			chevron.tag = tag;
			chevron.renderer.enabled = false;
			chevron.renderer.material.mainTexture = Scene.Tex ("chevron");
		}
		Chevron ("ChevFwd", 0, 2, L + R + 6);
		Chevron ("ChevFwd", 0, 2, -R - 6);
		Chevron ("ChevRev", 0, 2, L + R + 6);
		Chevron ("ChevRev", 0, 2, -R - 6);
		Chevron ("ChevUp", R + 6, 2, 60);
		Chevron ("ChevDown", R + 6, 2, 110);

		// The racers, in rows of two facing +z just past the line: player0 and player1 at z 12,
		// then 8, then 4 (in reverse they cross the line at once).
		string [] hud = { "hudtextlap", "hudlap", "hudtextpos", "hudpos", "hudtextspeed", "hudspeed", "hudtextboost", "hudboost" };
		GameObject [] pause = new GameObject [4];
		for (int p = 0; p < 6; p++) {
			Transform player = Scene.Obj ("player" + p, null, R - 3 + 6 * (p % 2), 0, 12 - 4 * (p / 2)).transform;
			GameObject car = Scene.Obj ("car4", player, 0, 0.5f, 0);
			car.transform.localEulerAngles = new Vector3 (0, 180, 0);
			car.Add<Collider> ().size = new Vector3 (1, 1, 2);
			CarScript carScript = car.Add<CarScript> ();
			carScript.playerid = p;
			carScript.smoke = Scene.Obj ("smoke", car.transform);
			carScript.smoke.Add<ParticleSystem> ();
			carScript.sparks = Scene.Obj ("sparks", car.transform);
			carScript.sparks.Add<ParticleSystem> ();
			GameObject driver = Scene.Quad ("driver" + p, car.transform);
			driver.renderer.materials = new [] { new Material (), new Material (), new Material () };
			Scene.Anim (driver, ("Idle", 2), ("TurnLeft", 1), ("TurnRight", 1), ("ANIM_boost", 1), ("ANIM_win", 2), ("ANIM_lose", 2), ("ANIM_knock", 1), ("ANIM_shunt", 1), ("ANIM_fall", 1.5f));
			// The rider prefab's steering axis; Start sets the humans' own (players 0 to 3).
			driver.Add<DriverAnimLogic> ().joyread = "Horizontal";
			Scene.Text ("placename" + p, "", player, 0, 3, 0);
			Scene.Sound ("engine" + p, 2, player).loop = true;
			Scene.Sound ("turbo" + p, 1.5f, player);
			Scene.Sound ("boom" + p, 1.5f, player);
			Scene.Sound ("smash" + p, 1, player);
			if (p == 0) {
				CarPlayerScript bike = player.gameObject.Add<CarPlayerScript> ();
				bike.car = car;
				bike.biker = driver;
				bike.wheel1 = Scene.Obj ("wheel1", car.transform, 0, 0, 0.8f);
				bike.wheel2 = Scene.Obj ("wheel2", car.transform, 0, 0, -0.8f);
				bike.lights = Scene.Obj ("lights", car.transform).Add<Light> ();
				bike.mycol = Color.white;
				GameObject rear = Scene.Obj ("rearview", player, 0, 2, 1);
				rear.transform.localEulerAngles = new Vector3 (0, 180, 0);
				rear.Add<Camera> ().enabled = false;
			}
			if (p >= 4) continue;
			// A human player's camera behind the bike, with its HUD in front of it.
			GameObject cam = Scene.Obj ("thecamera" + p, player, 0, 2, -5);
			cam.transform.localEulerAngles = new Vector3 (10, 0, 0);
			cam.Add<Camera> ();
			cam.Add<rdlblur2> ();
			Scene.SoundOn (cam, 180).loop = true;
			for (int h = 0; h < hud.Length; h++)
				Scene.Text (hud [h] + p, "", cam.transform, h % 4 < 2 ? -1 : 1, h < 4 ? 0.8f - 0.2f * (h % 2) : -0.6f - 0.2f * (h % 2), 2);
			Scene.Quad ("hudQuad" + p, cam.transform, 0, 0.3f, 2).renderer.enabled = false;
			GameObject plate = Scene.Quad ("smashbackplate" + p, cam.transform, 0, 0.4f, 2);
			plate.transform.localScale = new Vector3 (3, 0.4f, 1);
			plate.renderer.enabled = false;
			plate.Add<UI_CorruptionScript> ();
			Scene.Text ("smashtext" + p, "", cam.transform, 0, 0.4f, 1.9f);
			pause [p] = Scene.Quad ("menupausescreen" + p, cam.transform, 0, 0, 1.5f);
			pause [p].renderer.enabled = false;
			pause [p].renderer.material.mainTexture = Scene.Tex ("pauseScreen");
		}
		Scene.GuiTex ("RVGUI").enabled = false;
		Scene.GuiTex ("blackfade", 0.5f);

		// The intro fly-bys: each pair is a sweep from a to b, looking at the track.
		void CamPos (string name, float x, float y, float z, float yaw) { Scene.Obj (name, null, x, y, z).transform.eulerAngles = new Vector3 (15, yaw, 0); }
		CamPos ("campos1a", R + 30, 10, -30, -30);
		CamPos ("campos1b", R + 30, 10, 60, -150);
		CamPos ("campos2a", -R - 30, 15, L + 30, 120);
		CamPos ("campos2b", R + 30, 15, L + 30, -120);
		CamPos ("campos3a", -R - 20, 10, 100, 160);
		CamPos ("campos3b", -R - 20, 10, 20, 100);
		CamPos ("campos4a", 0, 30, L / 2, 90);
		CamPos ("campos4b", 0, 30, 0, 45);
		CamPos ("campos5a", R, 6, 40, 180);
		CamPos ("campos5b", R, 4, 25, 180);

		foreach (string say in new [] { "snd_321go", "snd_elim2", "snd_elim3", "snd_elim4", "snd_elim5", "snd_extend", "snd_lastlap", "snd_newlaprecord", "snd_inthelead", "snd_speedup" })
			Scene.Sound (say, say == "snd_321go" ? 4 : 1.5f);
		IntroMusicSelect music = Scene.Obj ("intromusic").Add<IntroMusicSelect> ();
		Scene.SoundOn (music.gameObject, 15);
		music.racemusic = Scene.Clip ("racemusic", 15);
		music.timemusic = Scene.Clip ("timemusic", 15);
		music.elimmusic = Scene.Clip ("elimmusic", 15);
		music.survivalmusic = Scene.Clip ("survivalmusic", 15);
		music.marathonmusic = Scene.Clip ("marathonmusic", 15);
		Scene.Obj ("XInput").Add<XInput> ();

		GameLogic logic = Scene.Obj ("GameLogic").Add<GameLogic> ();
		logic.invis = new Shader { name = "invisible" };
		logic.cubemaptex = Scene.Tex ("cubemap");
		logic.tex3 = Scene.Tex ("count3");
		logic.tex2 = Scene.Tex ("count2");
		logic.tex1 = Scene.Tex ("count1");
		logic.texGO = Scene.Tex ("countGO");
		logic.texFINISH = Scene.Tex ("finish");
		logic.boom1 = Scene.Clip ("boom1", 1.5f);
		logic.boom2 = Scene.Clip ("boom2", 1.5f);
		logic.boom3 = Scene.Clip ("boom3", 1.5f);
		logic.damage1 = Scene.Clip ("damage1", 1);
		logic.damage2 = Scene.Clip ("damage2", 1);
		logic.damage3 = Scene.Clip ("damage3", 1);
		logic.boost1 = Scene.Clip ("boost1", 1.5f);
		logic.boost2 = Scene.Clip ("boost2", 1.5f);
		logic.boost3 = Scene.Clip ("boost3", 1.5f);
		logic.menupausescreen0 = pause [0];
		logic.menupausescreen1 = pause [1];
		logic.menupausescreen2 = pause [2];
		logic.menupausescreen3 = pause [3];
		logic.posteventstuff = Scene.Obj ("posteventstuff");
		logic.posteventstuff.active = false;
		logic.camera1 = GameObject.Find ("thecamera0").camera;

		if (track == 1) TutorialRace ();
		TrackScenery (track);
	}

	/// <summary>
	/// Track 1's tutorial: its camera points and arrows (Tut_Grp_Start keeps them for a new
	/// player), and the hint pauses: at GO, at two zones on the first lap, and at the first impact.
	/// </summary>
	static void TutorialRace ()
	{
		Scene.SoundOn (Scene.Obj ("Tut_Grp_Start"), 6).gameObject.Add<Tut_Grp_Start> ();
		void CamPos (string name, float x, float y, float z, float yaw) { Scene.Obj (name, null, x, y, z).transform.eulerAngles = new Vector3 (10, yaw, 0); }
		CamPos ("tcampos1a", 50, 4, -10, -20);
		CamPos ("tcampos1b", 50, 4, 20, -60);
		CamPos ("tcampos2a", 40, 8, 50, 180);
		CamPos ("tcampos2b", 40, 4, 20, 180);
		GameObject Arrow (float x, float z)
		{
			GameObject arrow = Scene.Quad ("tutarrow", null, x, 2, z);
			arrow.tag = "tutArrow";
			arrow.renderer.material.mainTexture = Scene.Tex ("tutarrow");
			return arrow;
		}
		Arrow (46, 140);
		Arrow (0, 206);
		TutTemp2 pointer = Arrow (40, 20).Add<TutTemp2> ();
		pointer.hp1 = Scene.Obj ("tuthp1", null, 40, 2, 20).transform;
		pointer.hp2 = Scene.Obj ("tuthp2", null, 40, 2, 60).transform;
		pointer.pl = GameObject.Find ("player0").transform;

		GUIText tutsub = Scene.GuiText ("Tut_Sub"), tutsub2 = Scene.GuiText ("Tut_Sub2");
		GUITexture tuticon = Scene.GuiTex ("Tut_Icon");
		tuticon.texture = null;
		Scene.GuiTex ("Tut_Backplate", 0.5f).enabled = false;
		void Hint (string name, int triggered, float z, string subtitle, string subtitle2)
		{
			GameObject go = Scene.Obj (name, null, 40, 0, z);
			go.tag = "tutObj";
			Scene.SoundOn (go, 4);
			if (triggered == 0) {
				Collider zone = go.Add<Collider> ();
				zone.isTrigger = true;
				zone.size = new Vector3 (20, 10, 4);
			}
			Tut_PauseScript hint = go.Add<Tut_PauseScript> ();
			hint.triggered = triggered;
			hint.subtitle = subtitle;
			hint.subtitle2 = subtitle2;
			hint.tutsub = tutsub;
			hint.tutsub2 = tutsub2;
			hint.tuticon = tuticon;
			hint.controlJoy = Scene.Tex ("tut_" + name + "_joy");
			hint.controlKey = Scene.Tex ("tut_" + name + "_key");
		}
		Hint ("tut_steer", 1, 0, "steer left and right", "to move round the tunnel");
		Hint ("tut_boost", 0, 40, "hold boost", "to go faster");
		Hint ("tut_jump", 0, 62, "jumps keep your speed", "until you land");
		Hint ("tut_impact", 3, 0, "ram other riders", "to knock them off");
	}
}
