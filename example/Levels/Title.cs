using System.Reflection;
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// The title level: the title screen, main menu, track map and options groups, the menu
	/// script on TitleNewUI, its cameras, fade, sounds, music and background movie. Groups sit at
	/// x 0 and slide on from the right; the event choice group comes from EventChoice.
	/// </summary>
	static void Title ()
	{
		foreach (string name in new [] { "cam", "CameraLeft", "CameraRight" })
			Scene.Obj (name).Add<Camera> ();
		foreach (string name in new [] { "snd_select", "snd_ok", "snd_cancel", "snd_choose1" })
			Scene.Sound (name, 0.5f);
		AudioSource music = Scene.Sound ("soundMusic", 120);
		music.loop = true;
		music.gameObject.Add<DontDestroyOnLoad> ();
		Scene.Quad ("BG").Add<PlayMovie> ().movie = Scene.Movie ("titlebg");
		Scene.GuiText ("loadingscreen", "LOADING...", false);

		// The title screen first: its TitleLogoLogic must start before TitleNewUILogic clears
		// Globals.prevunlock, to choose between the title and the unlock logo.
		GameObject titleScreen = Group ("titleScreen", 0, 1, "MenuLR");
		Transform titleParent = Scene.Obj ("TitleParent", titleScreen.transform).transform;
		Transform unlockParent = Scene.Obj ("UnlockParent", titleScreen.transform).transform;
		TitleLogoLogic logo = titleScreen.Add<TitleLogoLogic> ();
		logo.titleLogo = MenuButton ("titlelogo", titleScreen, 0, 0, titleParent);
		logo.titleUnlock = MenuButton ("unlocklogo", titleScreen, 0, 0, unlockParent);
		Scene.Text ("lbl_unlocktitle", "", unlockParent, 0, 2);
		Scene.Text ("lbl_unlocks", "", unlockParent, 0, -2);

		GameObject ui = Scene.Obj ("TitleNewUI");
		ui.Add<TitleNewUILogic> ().fade = Scene.GuiTex ("fade").gameObject;
		JoyKeyScript keys = ui.Add<JoyKeyScript> ();
		Art (keys, "");
		keys.pressstart = Scene.Quad ("pressstart", titleParent, 0, -4).renderer.material;

		GameObject mainMenu = Group ("mainMenu", 6, 0, "MenuUD");
		logo.mainMenu = mainMenu;
		MainMenuScrpt menu = mainMenu.Add<MainMenuScrpt> ();
		menu.oneplayer = MenuButton ("oneplayer", mainMenu, 0, 0);
		menu.twoplayer = MenuButton ("twoplayer", mainMenu, 1, 1);
		menu.threeplayer = MenuButton ("threeplayer", mainMenu, 2, 1);
		menu.fourplayer = MenuButton ("fourplayer", mainMenu, 3, 1);
		menu.vrmode = MenuButton ("vrmode", mainMenu, 4, 1);
		menu.options = MenuButton ("options", mainMenu, 5, 0);
		menu.quit = MenuButton ("quit", mainMenu, 6, 0);
		menu.completed = Scene.Text ("lbl_completed", "", mainMenu.transform, 8, 2);
		menu.progress = Scene.Text ("lbl_progress", "", mainMenu.transform, 8, 0);
		Scene.Text ("lbl_objective", "", mainMenu.transform, 8, -2);
		keys.lbl_selUD = Scene.Quad ("lbl_selUD", mainMenu.transform, -4, -5).renderer.material;
		keys.lbl_OK = Scene.Quad ("lbl_OK", mainMenu.transform, 4, -5).renderer.material;

		// The track map: 18 track buttons (10 to 18 the reverse tracks) and the hovered track's
		// preview, name, stats and lock help.
		GameObject trackSel = Group ("trackSel", 17, 0, "MenuLR");
		GameObject mapscreen = Scene.Obj ("mapscreen");
		MapScript map = mapscreen.Add<MapScript> ();
		Art (map, "map_");
		map.trackSel = trackSel;
		for (int n = 1; n <= 18; n++)
			typeof(MapScript).GetField ("track" + n).SetValue (map, MenuButton ("track" + n, trackSel, n - 1, 0));
		map.renderworld = Scene.Quad ("preview", mapscreen.transform, -4, 0);
		map.trackpath = Scene.Quad ("trackpath", mapscreen.transform, -4, 0, -1);
		map.trackname = Scene.Text ("lbl_trackname", "", mapscreen.transform, 4, 3).gameObject;
		map.trackstats = Scene.Text ("lbl_trackstats", "", mapscreen.transform, 4, 1).gameObject;
		map.unlockhelp = Scene.Text ("lbl_unlockhelp", "", mapscreen.transform, 4, -1).gameObject;
		Scene.Text ("lbl_pname", "", mapscreen.transform, 0, 5);
		keys.lbl_selLR = Scene.Quad ("lbl_selLR", mapscreen.transform, -4, -5).renderer.material;
		keys.lbl_cancel = Scene.Quad ("lbl_cancel", mapscreen.transform, 4, -5).renderer.material;
		menu.tracksel = trackSel;
		menu.mapscreen = mapscreen;

		// Options: credits, controls, screen size, the four player names, delete saved data.
		GameObject options = Group ("optionsscreen", 7, 0, "MenuUD");
		OptionsScript optionsScript = options.Add<OptionsScript> ();
		optionsScript.credits = MenuButton ("credits", options, 0, 0);
		optionsScript.keys = MenuButton ("keys", options, 1, 0);
		ButtonSliderRes res = Scene.Text ("res", "", options.transform).gameObject.Add<ButtonSliderRes> ();
		res.renderworld = optionsScript.res = res.gameObject;
		res.parentGrp = options;
		res.focusorder = 2;
		res.slidersL = Scene.Quad ("res_left", options.transform, -3);
		res.slidersR = Scene.Quad ("res_right", options.transform, 3);
		res.lblselmod = Scene.Quad ("lbl_modify", options.transform, 0, -5).renderer;
		res.lblselmod.enabled = false;
		keys.lbl_modify = res.lblselmod.material;
		for (int p = 0; p < 4; p++) {
			ButtonSliderText field = Scene.Text ("name" + (p + 1), "", options.transform, 4, -p).gameObject.Add<ButtonSliderText> ();
			field.renderworld = field.gameObject;
			field.label = Scene.Text ("lbl_name" + (p + 1), "PLAYER " + (p + 1) + " NAME", options.transform, -4, -p);
			field.slidersL = Scene.Quad ("name" + (p + 1) + "_cursor", options.transform, 7, -p);
			field.parentGrp = options;
			field.focusorder = 3 + p;
			field.playerid = p;
		}
		optionsScript.delgamedata = MenuButton ("delgamedata", options, 7, 0);
		menu.optionsscreen = options;

		EventChoice ();
		// What the map finds of the event choice group; bare ones stand in for those EventChoice
		// has not made.
		foreach (string name in new [] { "lbl_eventname", "lbl_eventnameShad", "lbl_eventstats", "lbl_eventstatsShad" })
			if (GameObject.Find (name) == null) Scene.Text (name);
		map.eventSel = GameObject.Find ("eventSel") ?? Group ("eventSel", 4, 0, "MenuLR");

		static GameObject Group (string name, int buttoncount, int actived, string sel)
		{
			ButtonGroup group = Scene.Obj (name).Add<ButtonGroup> ();
			group.buttoncount = buttoncount;
			group.actived = actived;
			group.sel = sel;
			return group.gameObject;
		}

		// A button drawn on its own quad, with its four textures.
		static GameObject MenuButton (string name, GameObject group, int focusorder, int locked, Transform parent = null)
		{
			GameObject go = Scene.Quad (name, parent ?? group.transform, 0, -focusorder);
			Button button = go.Add<Button> ();
			Art (button, name + "_");
			button.renderworld = go;
			button.parentGrp = group;
			button.focusorder = focusorder;
			button.locked = locked;
			return go;
		}

		// Blank named art for every texture and material slot of a script.
		static void Art (Component script, string prefix)
		{
			foreach (FieldInfo field in script.GetType ().GetFields ())
				if (field.FieldType == typeof(Texture))
					field.SetValue (script, Scene.Tex (prefix + field.Name));
				else if (field.FieldType == typeof(Material))
					field.SetValue (script, new Material { name = field.Name });
		}
	}
}
