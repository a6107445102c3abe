/*
 * Builds the bike customisation level: the cameras and the bike with its transform animation, and
 * a menu object that carries both a ButtonGroup and a CustoScript. The player picker, the four
 * upgrade sliders and the play button are built under that menu object and point back to it as
 * their parentGrp. Their focus orders 1 to 5 follow the group's buttoncount of 5. The upgrade
 * slider objects are created first and then found again by name for the script's fields. NamedArt
 * gives every piece of art a texture named after its object, so printed scene lines identify each
 * piece.
 */
using UnityEngine;

public static partial class Levels
{
	/// <summary>
	/// Level 12: the bike on its turning stand, and the menu (mainMenu, a ButtonGroup stepped by
	/// MenuUD) of the player picker, four upgrade sliders (MenuLR) and the play button (MenuOK);
	/// MenuColourSwap cycles the light colour.
	/// </summary>
	static void BikeCustomisation ()
	{
		foreach (string sound in new [] { "snd_ok", "snd_cancel", "snd_select" })
			Scene.Sound (sound);
		GameObject orbit = Scene.Obj ("orbit");
		// The camera below is parented to this orbit object, 4 units behind it and 1 above.
		orbit.Add<UFOAnim> ().moveDist = 0;
		Scene.Obj ("cam", orbit.transform, 0, 1, -4).Add<Camera> ();
		GameObject ovr = Scene.Obj ("OVRCameraControllerD");
		// The VR eye cameras exist but stay disabled, so the flat cameras are the only ones
		// enabled.
		Scene.Obj ("CameraLeft", ovr.transform).Add<Camera> ().enabled = false;
		Scene.Obj ("CameraRight", ovr.transform).Add<Camera> ().enabled = false;
		GameObject ortho = Scene.Obj ("orthoCam", null, 0, 0, -10);
		ortho.Add<Camera> ();
		Scene.Obj ("orthoCamVR").Add<Camera> ().enabled = false;
		// The backdrop is a child of the orthographic camera, 20 units in front of it and scaled
		// to 10 by 10.
		GameObject backdrop = NamedArt ("backdrop", ortho.transform, 0, 0, 20);
		backdrop.transform.localScale = new Vector3 (10, 10, 1);
		backdrop.Add<StretchToScreen> ();
		Scene.Obj ("baselight1", null, -2, 0, 0).Add<Light> ();
		Scene.Obj ("baselight2", null, 2, 0, 0).Add<Light> ();

		GameObject car = Scene.Obj ("car");
		car.Add<CarNewTransformer> ();
		Scene.Anim (car, ("transform", 2));
		foreach (string part in new [] { "car4-frontwheel", "car4-rearwheel", "biker" }) {
			Renderer model = Scene.Quad (part, car.transform).renderer;
			// Each part gets two materials. Only the first carries the car4 texture.
			model.materials = new [] { new Material { mainTexture = Scene.Tex ("car4") }, new Material () };
		}

		GameObject menu = Scene.Obj ("mainMenu");
		ButtonGroup group = menu.Add<ButtonGroup> ();
		group.actived = 1;
		group.sel = "MenuUD";
		// The picker's focus order is left unset, the sliders take 1 to 4 and play takes 5, which
		// matches a buttoncount of 5.
		group.buttoncount = 5;
		CustoScript custo = menu.Add<CustoScript> ();
		custo.players = Scene.Obj ("players", menu.transform, 0, 4, 0);
		ButtonSlider2 picker = custo.players.Add<ButtonSlider2> ();
		picker.parentGrp = menu;
		picker.slidersL = NamedArt ("players_L", custo.players.transform, -6);
		picker.slidersR = NamedArt ("players_R", custo.players.transform, 6);
		picker.renderworld = Scene.Text ("playerName", "", custo.players.transform).gameObject;
		string [] sliders = { "boost", "weight", "steering", "topspeed" };
		for (int i = 0; i < sliders.Length; i++) {
			// The rows step down by 1.5 from y 2: boost at 2, weight at 0.5, steering at -1 and
			// topspeed at -2.5.
			GameObject go = Scene.Obj (sliders [i], menu.transform, 0, 2 - i * 1.5f, 0);
			ButtonSlider slider = go.Add<ButtonSlider> ();
			slider.focusorder = i + 1;
			slider.parentGrp = menu;
			slider.slidersL = NamedArt (sliders [i] + "_L", go.transform, -6);
			slider.slidersR = NamedArt (sliders [i] + "_R", go.transform, 6);
			slider.renderworld = NamedArt (sliders [i] + "_bar", go.transform);
		}
		// These lookups only work after the loop above has created objects with these names.
		custo.boost = GameObject.Find ("boost");
		custo.weight = GameObject.Find ("weight");
		custo.steering = GameObject.Find ("steering");
		custo.topspeed = GameObject.Find ("topspeed");
		// Play sits at y -5, below the last slider.
		custo.playe = Scene.Obj ("play", menu.transform, 0, -5, 0);
		Button play = custo.playe.Add<Button> ();
		play.focusorder = 5;
		play.parentGrp = menu;
		play.renderworld = Scene.Quad ("play_button", custo.playe.transform);
		play.img = Scene.Tex ("btn_play");
		play.imghover = Scene.Tex ("btn_play_hover");
		play.imgselect = Scene.Tex ("btn_play_select");
		play.imglocked = Scene.Tex ("btn_play_locked");
		custo.upgrades = Scene.Text ("upgrades", "", menu.transform, 0, 6);
		custo.info = Scene.Text ("info", "", menu.transform, 0, -7).gameObject;
		// The OK and modify labels share one spot at y -8.
		custo.lbl_OK = NamedArt ("lbl_OK", menu.transform, 0, -8).renderer;
		custo.lbl_modify = NamedArt ("lbl_modify", menu.transform, 0, -8).renderer;
		custo.lbl_infobox = Scene.Obj ("lbl_infobox", menu.transform).transform;
		custo.lbl_infoplate = NamedArt ("lbl_infoplate", custo.lbl_infobox, 10);
		custo.lbl_infoplate.transform.localScale = new Vector3 (6, 2, 1);
		// The info plate starts hidden.
		custo.lbl_infoplate.renderer.enabled = false;
		custo.lbl_infoplate.Add<UI_CorruptionScript> ();
		custo.info2 = Scene.Text ("info2", "", custo.lbl_infobox, 10);
		custo.car = car;
		custo.fade = Scene.GuiTex ("fade").gameObject;
		// Eight light colours are set here.
		custo.col1 = new Color (1, 1, 1);
		custo.col2 = new Color (1, 0, 0);
		custo.col3 = new Color (0, 1, 0);
		custo.col4 = new Color (0, 0.5f, 1);
		custo.col5 = new Color (1, 1, 0);
		custo.col6 = new Color (0, 1, 1);
		custo.col7 = new Color (1, 0, 1);
		custo.col8 = new Color (1, 0.5f, 0);
	}

	/// <summary>A drawn object whose blank texture has its name.</summary>
	static GameObject NamedArt (string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		// The texture takes the object's own name, so the scene prints lines such as "texture
		// backdrop: backdrop".
		GameObject go = Scene.Quad (name, parent, x, y, z);
		go.renderer.material.mainTexture = Scene.Tex (name);
		return go;
	}
}
