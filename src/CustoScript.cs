/*
 * Drives the vehicle customisation menu for one player, chosen by curpl. Start seeds default
 * colours and loads the player's saved upgrade count and four handling values from PlayerPrefs. It
 * puts them into Globals and onto the four ButtonSlider objects, then applies the saved colour.
 * Each Update reads the sliders back into Globals, cycles the colour on the MenuColourSwap button,
 * and rewrites the help text for whichever control is hovered. Clicking the play button saves the
 * values, triggers the car's CarNewTransformer and, after a two-second wait, fades screen and
 * music out before GoToNext loads the track or the tutorial.
 */
using System;
using System.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CustoScript : MonoBehaviour
{
	public GameObject boost;
	public GameObject steering;
	public GameObject weight;
	public GameObject topspeed;
	public GameObject car;
	public TextMesh upgrades;
	public GameObject info;
	public GameObject playe;
	public GameObject players;
	/// <summary>
	/// Set to 1 on the first play click, so the save and the transform trigger run once even while
	/// the button keeps reporting clicked.
	/// </summary>
	public int justonce;
	/// <summary>
	/// -99999 marks that no exit is pending and selects the fade-in branch in Update; a play click
	/// sets it to 2 seconds, and when that countdown ends the fade-out starts.
	/// </summary>
	public float whentofade;
	public GameObject fade;
	public Color col1;
	public Color col2;
	public Color col3;
	public Color col4;
	public Color col5;
	public Color col6;
	public Color col7;
	public Color col8;
	/// <summary>
	/// Colour currently applied; it is kept as is when curcount falls outside 0 to 7.
	/// </summary>
	public Color colcur;
	/// <summary>
	/// Index 0 to 7 into col1 to col8, also saved as text under "p" + curpl + "colour".
	/// </summary>
	public int curcount;
	/// <summary>
	/// Seconds left before another colour swap is accepted.
	/// </summary>
	public float delay;

	/// <summary>
	/// Player number appended to every PlayerPrefs key, e.g. 0 gives "modaccel0" and "p0colour".
	/// </summary>
	public int curpl;	
	public TextMesh lbl_upG;
	public Renderer lbl_OK;
	public Renderer lbl_modify;
	public TextMesh info2;
	/// <summary>
	/// Moved to the hovered slider's position so the tip box follows the selection.
	/// </summary>
	public Transform lbl_infobox;
	public GameObject lbl_infoplate;
	
	public CustoScript()
	{
		// Starts in the no-exit-pending state, so the first frames fade the screen in.
		whentofade = -99999;
	}
	
	/// <summary>
	/// Resolves curcount to a colour and applies it to the two base lights, the glow of both wheels
	/// and the rider material, then saves the index and RGB channels under the player's keys. For
	/// example, curpl 2 with curcount 3 stores "3" under "p2colour" and col4's channels under
	/// "p2colourR", "p2colourG" and "p2colourB".
	/// </summary>
	public virtual void SwapCol()
	{
		if (curcount == 0)
		{
			colcur = col1;
		}
		if (curcount == 1)
		{
			colcur = col2;
		}
		if (curcount == 2)
		{
			colcur = col3;
		}
		if (curcount == 3)
		{
			colcur = col4;
		}
		if (curcount == 4)
		{
			colcur = col5;
		}
		if (curcount == 5)
		{
			colcur = col6;
		}
		if (curcount == 6)
		{
			colcur = col7;
		}
		if (curcount == 7)
		{
			colcur = col8;
		}
		// GameObject.Find returns null for a missing name, so these scene objects must exist or
		// the property access throws.
		GameObject.Find("baselight1").light.color = colcur;
		GameObject.Find("baselight2").light.color = colcur;
		GameObject.Find("car4-frontwheel").renderer.materials[1].SetColor("_IllumCol", colcur);
		GameObject.Find("car4-rearwheel").renderer.materials[1].SetColor("_IllumCol", colcur);
		GameObject.Find("biker").renderer.materials[1].SetColor("_Color", colcur);
		// string.Empty + value turns each number into text, because every value here is kept with
		// SetString.
		PlayerPrefs.SetString(("p" + curpl) + "colour", string.Empty + curcount);
		PlayerPrefs.SetString(("p" + curpl) + "colourR", string.Empty + colcur.r);
		PlayerPrefs.SetString(("p" + curpl) + "colourG", string.Empty + colcur.g);
		PlayerPrefs.SetString(("p" + curpl) + "colourB", string.Empty + colcur.b);
	}
	
	/// <summary>
	/// Only seeds a colour for players 1 to 3 when none is saved yet. Each of
	/// them gets a different default, col2 to col4, so they don't share a colour.
	/// </summary>
	public virtual void RandomiseCol()
	{
		if (PlayerPrefs.GetString("p1colour", string.Empty) == string.Empty)
		{
			PlayerPrefs.SetString("p1colour", "1");
			PlayerPrefs.SetString("p1colourR", string.Empty + col2.r);
			PlayerPrefs.SetString("p1colourG", string.Empty + col2.g);
			PlayerPrefs.SetString("p1colourB", string.Empty + col2.b);
		}
		if (PlayerPrefs.GetString("p2colour", string.Empty) == string.Empty)
		{
			PlayerPrefs.SetString("p2colour", "2");
			PlayerPrefs.SetString("p2colourR", string.Empty + col3.r);
			PlayerPrefs.SetString("p2colourG", string.Empty + col3.g);
			PlayerPrefs.SetString("p2colourB", string.Empty + col3.b);
		}
		if (PlayerPrefs.GetString("p3colour", string.Empty) == string.Empty)
		{
			PlayerPrefs.SetString("p3colour", "3");
			PlayerPrefs.SetString("p3colourR", string.Empty + col4.r);
			PlayerPrefs.SetString("p3colourG", string.Empty + col4.g);
			PlayerPrefs.SetString("p3colourB", string.Empty + col4.b);
		}
	}
	
	public virtual void Start()
	{
		PlayerPrefs.SetString("isvr", string.Empty + Globals.isvr);
		// In VR the orbit animation stops and the single and ortho cameras give way to the
		// left/right and VR ortho cameras. The menu is parented to the left camera at a fixed
		// local offset and 0.3 scale, so it moves with that view.
		if (Globals.isvr == 1)
		{
			((UFOAnim)GameObject.Find("orbit").GetComponent(typeof(UFOAnim))).speed = 0;
			GameObject.Find("cam").camera.enabled = false;
			GameObject.Find("CameraLeft").camera.enabled = true;
			GameObject.Find("CameraRight").camera.enabled = true;
			GameObject.Find("orthoCam").camera.enabled = false;
			GameObject.Find("orthoCamVR").camera.enabled = true;
			GameObject.Find("mainMenu").transform.parent = GameObject.Find("CameraLeft").transform;
			GameObject.Find("mainMenu").transform.localPosition = new Vector3(0.3f, -0.314f, 3.421f);
			GameObject.Find("mainMenu").transform.localEulerAngles = new Vector3(0, 0, 0);
			GameObject.Find("mainMenu").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		}
		else if (GameObject.Find("OVRCameraControllerD") != null)
		{
			GameObject.Find("OVRCameraControllerD").active = false;
		}
		// With Globals.players 0 the players slider gets focus order -1 and hover starts on boost,
		// while boost, weight, steering, top speed and play take orders 0 to 4.
		if (Globals.players == 0)
		{
			((ButtonGroup)(GetComponent(typeof(ButtonGroup)))).buttoncount = 4;
			((ButtonSlider2)(players.GetComponent(typeof(ButtonSlider2)))).hovered = 0;
			((ButtonSlider2)(players.GetComponent(typeof(ButtonSlider2)))).focusorder = -1;
			((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).hovered = 1;
			((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).focusorder = 0;
			((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).focusorder = 1;
			((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).focusorder = 2;
			((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).focusorder = 3;
			((Button)(playe.GetComponent(typeof(Button)))).focusorder = 4;
		}
		// Runs before the saved colour index is read below, so a first-time player 1 to 3 already
		// finds a seeded index.
		RandomiseCol();
		Globals.upgrades = UnityBuiltins.parseInt(PlayerPrefs.GetString("upgrades" + curpl, "0"));
		Globals.modaccel = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modaccel" + curpl, "1"));
		Globals.modtopspeed = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modtopspeed" + curpl, "0.5"));
		Globals.modsteering = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modsteering" + curpl, "0.7"));
		// Sliders hold each value minus 0.5, so the defaults (acceleration 1, steering 0.7, weight
		// 1, top speed 0.5) appear as slider positions 0.5, 0.2, 0.5 and 0.
		Globals.modweight = UnityBuiltins.parseFloat(PlayerPrefs.GetString("modweight" + curpl, "1"));
		((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = string.Empty;
		// Starts the fade overlay fully opaque; Update then lowers alpha by Time.deltaTime each
		// frame, so the menu appears over about one second.
		Color startColour = fade.guiTexture.color;
		startColour.a = 1;
		fade.guiTexture.color = startColour;
		((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).val = Globals.modaccel - 0.5f;
		((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).val = Globals.modsteering - 0.5f;
		((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).val = Globals.modweight - 0.5f;
		((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).val = Globals.modtopspeed - 0.5f;
		// With nothing saved the index defaults to 0, so player 0 starts on col1; SwapCol applies
		// it and writes it back.
		curcount = UnityBuiltins.parseInt(PlayerPrefs.GetString(("p" + curpl) + "colour", "0"));
		SwapCol();
	}
	
	/// <summary>
	/// Maps Globals.lev to a track scene; levels 1 to 9 and 10 to 18 share tracks, so lev 12 loads
	/// lvl_track3. Any other lev leaves res at 0 and loads scene 0.
	/// </summary>
	public virtual void GoToNext()
	{
		int res = 0;
		if (Globals.lev == 1 || Globals.lev == 10)
		{
			res = Globals.lvl_track1;
		}
		if (Globals.lev == 2 || Globals.lev == 11)
		{
			res = Globals.lvl_track2;
		}
		if (Globals.lev == 3 || Globals.lev == 12)
		{
			res = Globals.lvl_track3;
		}
		if (Globals.lev == 4 || Globals.lev == 13)
		{
			res = Globals.lvl_track4;
		}
		if (Globals.lev == 5 || Globals.lev == 14)
		{
			res = Globals.lvl_track5;
		}
		if (Globals.lev == 6 || Globals.lev == 15)
		{
			res = Globals.lvl_track6;
		}
		if (Globals.lev == 7 || Globals.lev == 16)
		{
			res = Globals.lvl_track7;
		}
		if (Globals.lev == 8 || Globals.lev == 17)
		{
			res = Globals.lvl_track8;
		}
		if (Globals.lev == 9 || Globals.lev == 18)
		{
			res = Globals.lvl_track9;
		}
		// nextlev keeps the chosen track even when the first-time check below redirects the load
		// to the tutorial.
		Globals.nextlev = res;
		if (Globals.firstTime == 1)
		{
			res = Globals.lvl_tutorial;
		}
		Application.LoadLevel(res);
	}
	
	public virtual void Update()
	{
		// Both labels reset to white every frame and only turn red while a hovered slider reports
		// lastpress 2, so the warning colour clears by itself.
		info2.color = Color.white;
		upgrades.color = Color.white;
		// Counts down only while positive, so delay settles at or just below 0.
		if (!(delay <= 0))
		{
			delay -= Time.deltaTime;
		}
		// Globals mirror the sliders every frame by adding back the 0.5 that Start subtracted.
		Globals.modaccel = ((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).val + 0.5f;
		Globals.modweight = ((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).val + 0.5f;
		Globals.modsteering = ((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).val + 0.5f;
		Globals.modtopspeed = ((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).val + 0.5f;
		upgrades.text = "REMAINING UPGRADES: " + Globals.upgrades;
		// Holding the button steps once every 0.2 s; from 7 the next step wraps to 0, so col8 is
		// followed by col1.
		if (Input.GetButton("MenuColourSwap") && !(delay > 0))
		{
			delay = 0.2f;
			curcount++;
			if (curcount > 7)
			{
				curcount = 0;
			}
			SwapCol();
		}
		if (((Button)(playe.GetComponent(typeof(Button)))).hovered == 1)
		{
			lbl_OK.enabled = true;
			lbl_modify.enabled = false;
		}
		// Saves under the same keys Start reads, so the next visit by this player reloads these
		// values.
		if (((Button)(playe.GetComponent(typeof(Button)))).clicked == 1 && justonce == 0)
		{
			PlayerPrefs.SetString("upgrades" + curpl, string.Empty + Globals.upgrades);
			PlayerPrefs.SetString("modsteering" + curpl, string.Empty + Globals.modsteering);
			PlayerPrefs.SetString("modweight" + curpl, string.Empty + Globals.modweight);
			PlayerPrefs.SetString("modaccel" + curpl, string.Empty + Globals.modaccel);
			PlayerPrefs.SetString("modtopspeed" + curpl, string.Empty + Globals.modtopspeed);
			justonce = 1;
			((CarNewTransformer)(car.GetComponent(typeof(CarNewTransformer)))).activate = 1;
			// Two seconds pass before the fade-out begins.
			whentofade = 2;
		}
		if (!(whentofade <= 0))
		{
			whentofade -= Time.deltaTime;
		}
		// After the wait, alpha rises and the music volume falls by Time.deltaTime each frame,
		// taking about one second from clear to black.
		if (!(whentofade > 0) && whentofade != -99999)
		{
			if (!(fade.guiTexture.color.a >= 1))
			{
				float fadeOutAlpha = fade.guiTexture.color.a + Time.deltaTime;
				Color fadeOutColour = fade.guiTexture.color;
				fadeOutColour.a = fadeOutAlpha;
				fade.guiTexture.color = fadeOutColour;
				if (GameObject.Find("soundMusic") != null)
				{
					GameObject.Find("soundMusic").audio.volume = GameObject.Find("soundMusic").audio.volume - Time.deltaTime;
				}
			}
		}
		// In the frame the overlay reaches full alpha, the music object is destroyed and the next
		// scene is loaded.
		if (!(whentofade > 0) && whentofade != -99999)
		{
			if (!(fade.guiTexture.color.a < 1))
			{
				if (GameObject.Find("soundMusic") != null)
				{
					UnityEngine.Object.Destroy(GameObject.Find("soundMusic"));
				}
				GoToNext();
			}
		}
		// Only while no exit is pending does the overlay fade back toward transparent.
		if (whentofade == -99999)
		{
			if (!(fade.guiTexture.color.a <= 0))
			{
				float fadeInAlpha = fade.guiTexture.color.a - Time.deltaTime;
				Color fadeInColour = fade.guiTexture.color;
				fadeInColour.a = fadeInAlpha;
				fade.guiTexture.color = fadeInColour;
			}
		}
		// Hover blocks run in a fixed order and write the same labels, so if several report
		// hovered in one frame the last one wins. For sliders, lastpress picks the tip: 1 and -1
		// describe raising or lowering, 2 means no upgrades remain, and 0 clears the tip and hides
		// its plate.
		if (((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).hovered == 1)
		{
			lbl_infobox.position = boost.transform.position;
			lbl_modify.enabled = true;
			lbl_OK.enabled = false;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Balance your turbo acceleration against the recharge rate.";
			if (((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).lastpress == 1)
			{
				info2.text = "Increased turbo accelerates faster,\nbut takes longer to recharge.";
			}
			if (((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).lastpress == -1)
			{
				info2.text = "Decreased turbo doesn't accelerate\nas quickly, but recharges faster.";
			}
			if (((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).lastpress == 2)
			{
				info2.text = "You need more upgrades to increase\nthis item. Unlock more upgrades by\nwinning race or marathon events.";
				info2.color = Color.red;
				upgrades.color = Color.red;
			}
			if (((ButtonSlider)(boost.GetComponent(typeof(ButtonSlider)))).lastpress == 0)
			{
				info2.text = string.Empty;
				lbl_infoplate.renderer.enabled = false;
			}
		}
		// The players slider has no tip of its own, so the plate is hidden and the box is not
		// moved.
		if (((ButtonSlider2)(players.GetComponent(typeof(ButtonSlider2)))).hovered == 1)
		{
			lbl_modify.enabled = true;
			lbl_OK.enabled = false;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Customise the vehicles of other human players.";
			info2.text = string.Empty;
			lbl_infoplate.renderer.enabled = false;
		}
		if (((Button)(playe.GetComponent(typeof(Button)))).hovered == 1)
		{
			lbl_modify.enabled = false;
			lbl_OK.enabled = true;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Begin the event.";
			info2.text = string.Empty;
			lbl_infoplate.renderer.enabled = false;
		}
		if (((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).hovered == 1)
		{
			lbl_infobox.position = steering.transform.position;
			lbl_modify.enabled = true;
			lbl_OK.enabled = false;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Alter the responsiveness of the steering.";
			if (((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).lastpress == 1)
			{
				info2.text = "The steering becomes more responsive.";
			}
			if (((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).lastpress == -1)
			{
				info2.text = "The steering becomes less responsive.";
			}
			if (((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).lastpress == 2)
			{
				info2.text = "You need more upgrades to increase\nthis item. Unlock more upgrades by\nwinning race or marathon events.";
				info2.color = Color.red;
				upgrades.color = Color.red;
			}
			if (((ButtonSlider)(steering.GetComponent(typeof(ButtonSlider)))).lastpress == 0)
			{
				info2.text = string.Empty;
				lbl_infoplate.renderer.enabled = false;
			}
		}
		if (((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).hovered == 1)
		{
			lbl_infobox.position = weight.transform.position;
			lbl_modify.enabled = true;
			lbl_OK.enabled = false;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Alter the weight of your vehicle.";
			if (((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).lastpress == 1)
			{
				info2.text = "Heavier bikes go faster down hill,\nbut slower up hill. They also slow\ndown less after a crash.";
			}
			if (((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).lastpress == -1)
			{
				info2.text = "Lighter bikes go faster up hill,\nbut slower down hill. They slow down\nmore after a crash.";
			}
			if (((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).lastpress == 2)
			{
				info2.text = "You need more upgrades to increase\nthis item. Unlock more upgrades by\nwinning race or marathon events.";
				info2.color = Color.red;
				upgrades.color = Color.red;
			}
			if (((ButtonSlider)(weight.GetComponent(typeof(ButtonSlider)))).lastpress == 0)
			{
				info2.text = string.Empty;
				lbl_infoplate.renderer.enabled = false;
			}
		}
		if (((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).hovered == 1)
		{
			lbl_infobox.position = topspeed.transform.position;
			lbl_modify.enabled = true;
			lbl_OK.enabled = false;
			((TextMesh)(info.GetComponent(typeof(TextMesh)))).text = "Balance the maximum speed against its acceleration.";
			if (((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).lastpress == 1)
			{
				info2.text = "A higher top speed will decrease the\nbike's acceleration time.";
			}
			if (((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).lastpress == -1)
			{
				info2.text = "A lower top speed will increase the\nbike's acceleration time.";
			}
			if (((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).lastpress == 2)
			{
				info2.text = "You need more upgrades to increase\nthis item. Unlock more upgrades by\nwinning race or marathon events.";
				info2.color = Color.red;
				upgrades.color = Color.red;
			}
			if (((ButtonSlider)(topspeed.GetComponent(typeof(ButtonSlider)))).lastpress == 0)
			{
				info2.text = string.Empty;
				lbl_infoplate.renderer.enabled = false;
			}
		}
		// Any non-empty tip sets trans to 1 on the plate's UI_CorruptionScript.
		if (info2.text != string.Empty)
		{
			((UI_CorruptionScript)(lbl_infoplate.GetComponent(typeof(UI_CorruptionScript)))).trans = 1;
		}
	}
	
	public virtual void Main()
	{
	}
}
