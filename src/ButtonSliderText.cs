/*
 * Edits one player's name from a ButtonGroup entry. Start loads all four names from PlayerPrefs
 * into Globals, defaulting to PLAYER1 to PLAYER4, and shows the one for playerid. While the group
 * is in state 3 and this item has focus, backspace removes a character from sel and typed
 * characters are appended while sel is shorter than eight. A non-empty sel becomes that player's
 * name and is saved, and losing focus restores the label and clears sel.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ButtonSliderText : MonoBehaviour
{
	public Texture img;
	public GameObject slidersL;
	public GameObject renderworld;
	public float delay;
	public GameObject parentGrp;
	public int locked;
	public int focusorder;
	public int hovered;
	public string sel;
	public int lastpress;
	public TextMesh label;
	public int playerid;
	public string txt;
	
	public ButtonSliderText ()
	{
		sel = string.Empty;
	}

	public virtual void Start ()
	{
		// The label's starting text is kept here so it can be restored when focus leaves.
		txt = label.text;
		Globals.player0name = PlayerPrefs.GetString ("p0name", "PLAYER1");
		Globals.player1name = PlayerPrefs.GetString ("p1name", "PLAYER2");
		Globals.player2name = PlayerPrefs.GetString ("p2name", "PLAYER3");
		Globals.player3name = PlayerPrefs.GetString ("p3name", "PLAYER4");
		if (playerid == 0) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player0name;
		}
		if (playerid == 1) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player1name;
		}
		if (playerid == 2) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player2name;
		}
		if (playerid == 3) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player3name;
		}
	}

	public virtual void Update ()
	{
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived != 3) {
			return;
		}
		if (delay > 0) {
			delay -= Time.deltaTime;
		}
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus == focusorder) {
			hovered = 1;
			slidersL.renderer.enabled = true;
			// The 0.1 second delay paces deletion while backspace is held.
			if (Input.GetKey ("backspace") && sel.Length > 0 && delay <= 0) {
				sel = sel.Substring (0, sel.Length - 1);
				delay = 0.1f;
			}
			// Input.inputString can be empty, in which case sel is unchanged but the name is still
			// saved.
			if (Input.anyKey && sel.Length < 8 && delay <= 0) {
				sel = RuntimeServices.op_Addition (sel, Input.inputString);
				// An empty sel leaves the previous name in place, so this field never clears a
				// name.
				if (sel.Length > 0) {
					if (playerid == 0) {
						Globals.player0name = sel;
					}
					if (playerid == 1) {
						Globals.player1name = sel;
					}
					if (playerid == 2) {
						Globals.player2name = sel;
					}
					if (playerid == 3) {
						Globals.player3name = sel;
					}
				}
				if (playerid == 0) {
					PlayerPrefs.SetString ("p0name", Globals.player0name);
				}
				if (playerid == 1) {
					PlayerPrefs.SetString ("p1name", Globals.player1name);
				}
				if (playerid == 2) {
					PlayerPrefs.SetString ("p2name", Globals.player2name);
				}
				if (playerid == 3) {
					PlayerPrefs.SetString ("p3name", Globals.player3name);
				}
			}
			// Until something is typed, the shown name stays as loaded.
			if (sel.Length > 0) {
				((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = sel;
			}
			label.text = "TYPE YOUR TEXT WITH THE KEYBOARD";
		} else if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus != focusorder) {
			label.text = txt;
			// Clearing sel makes the next focus start a fresh name instead of editing the old one.
			sel = string.Empty;
			hovered = 0;
			lastpress = 0;
			slidersL.renderer.enabled = false;
		}
	}

	public virtual void Main ()
	{
	}
}
