using UnityEngine;

public static partial class Levels
{
	/// <summary>The trailer's tour: a turning picture of each place in a sweeping light, then level 5.</summary>
	static void TrailerTour ()
	{
		GameObject pl = Scene.Obj ("pl");
		pl.Add<Light> ();
		GameObject places = Scene.Quad ("places", null, 0, 1, 4);
		Scene.SoundOn (places, 4);
		TrailerScript tour = places.Add<TrailerScript> ();
		tour.pl = pl;
		tour.tex1 = Scene.Tex ("place1");
		tour.tex2 = Scene.Tex ("place2");
		tour.tex3 = Scene.Tex ("place3");
		tour.tex4 = Scene.Tex ("place4");
		tour.tex5 = Scene.Tex ("place5");
		tour.tex6 = Scene.Tex ("place6");
		tour.tex7 = Scene.Tex ("place7");
	}

	/// <summary>The trailer's intro: four camera moves with captions, the title, the bike's transform and a white fade.</summary>
	static void TrailerShots ()
	{
		Temp shots = Scene.Obj ("shots").Add<Temp> ();
		GameObject cam = Scene.Obj ("cam");
		shots.cam = cam.transform;
		shots.camerastats = cam.Add<Camera> ();
		cam.Add<DepthOfField34> ();
		for (int shot = 1; shot <= 4; shot++) {
			Scene.Obj ("campos" + shot + "a", null, -6 + shot * 2, 1, -6).transform.eulerAngles = new Vector3 (0, shot * 20, 0);
			Scene.Obj ("campos" + shot + "b", null, -4 + shot * 2, 2, -4);
		}
		shots.car = Scene.Obj ("car");
		shots.car.Add<CarNewTransformer> ();
		Scene.Anim (shots.car, ("transform", 2));
		Scene.Quad ("car4", shots.car.transform).renderer.material.mainTexture = Scene.Tex ("car4");
		shots.txt1 = Scene.Tex ("caption1");
		shots.txt2 = Scene.Tex ("caption2");
		shots.txt3 = Scene.Tex ("caption3");
		shots.txt = Scene.GuiTex ("caption", 1, shots.txt1);
		shots.title = Scene.GuiTex ("title", 0);
		shots.whitefade = Scene.GuiTex ("whitefade", 0);
		shots.fade = Scene.GuiTex ("fade").gameObject;
	}

	/// <summary>The trailer's race: track 5 raced with the camera cutting between shots of player 0.</summary>
	static void TrailerRace ()
	{
		Track (5);
		Transform player = GameObject.Find ("player0").transform;
		TrailerRig rig = Scene.Obj ("trailerrig", player).Add<TrailerRig> ();
		rig.follower = GameObject.Find ("thecamera0");
		rig.parents = player.gameObject;
		rig.thedriver = GameObject.Find ("car4");
		Transform Shot (string name, float x, float y, float z, float yaw)
		{
			Transform shot = Scene.Obj (name, player, x, y, z).transform;
			shot.localEulerAngles = new Vector3 (10, yaw, 0);
			return shot;
		}
		rig.cam1 = Shot ("cam1", 0, 2, -5, 0);
		rig.cam2 = Shot ("cam2", 0, 1, 5, 180);
		rig.cam3 = Shot ("cam3", 4, 1, 0, -90);
		rig.cam4 = Shot ("cam4", -4, 1, 0, 90);
		rig.cam5 = Shot ("cam5", 0, 8, -2, 0);
		rig.cam7 = Shot ("cam7", 3, 0.5f, 8, 200);
		rig.cam9 = Shot ("cam9", 0, 0.3f, -3, 0);
	}

	/// <summary>Touch instructions: a tapped page (MouseClick over it) in front of the intro it rewinds.</summary>
	static void TouchInstructions ()
	{
		Scene.Obj ("cam", null, 0, 0, -10).Add<Camera> ();
		Scene.Obj ("IntroLogic").Add<IntroLogic> ();
		GameObject page = NamedArt ("instructions", null, 0, 0, 0);
		page.transform.localScale = new Vector3 (16, 9, 1);
		page.renderer.material.mainTexture = Scene.Tex ("instructions1");
		page.Add<CheapJoystick> ().forceOff = 1;
		InstructionLogic pages = page.Add<InstructionLogic> ();
		pages.tex1 = page.renderer.material.mainTexture;
		pages.tex2 = Scene.Tex ("instructions2");
		pages.tex3 = Scene.Tex ("instructions3");
		pages.tex4 = Scene.Tex ("instructions4");
		pages.tex5 = Scene.Tex ("instructions5");
		pages.selectok = Scene.Sound ("selectok").gameObject;
	}

	/// <summary>
	/// Tutorial screens: Horizontal 1 slides the next screen in, -1 adds a loading line; Fire1 sends
	/// the guide in and out, LookBack1 lowers the progress page, MenuCancel toggles the message.
	/// </summary>
	static void TutorialScreens ()
	{
		for (int screen = 0; screen <= 3; screen++)
			NamedArt ("screen" + screen, null, screen == 0 ? 0 : 10, 0, 2);
		NamedArt ("progGrp", null, 0, 3, 1);
		NamedArt ("cr_txt_blink", null, 0, -3, 1);
		NamedArt ("msg", null, 0, 0, 1);
		NamedArt ("msgTxt", null, 0, 0, 0.5f);
		GameObject guide = NamedArt ("guide", null, 1, -2, 0);
		guide.transform.localScale = new Vector3 (0.4f, 0.4f, 0.4f);
		guide.Add<TutTemp> ();
		TutDispTemp loading = Scene.Obj ("loading").Add<TutDispTemp> ();
		loading.txt1 = Scene.Text ("loadingTitle", "", loading.transform, -4, 2);
		loading.txt2 = Scene.Text ("loadingLines", "", loading.transform, -4, 1);
	}
}
