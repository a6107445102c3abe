/*
 * Cycles the selected player profile while its ButtonGroup is in state 3 and this item has focus.
 * Left or right first saves the current Globals upgrade and mod values to PlayerPrefs under keys
 * suffixed with val. It then steps val with wraparound between min and max, hands the new index to
 * the mainMenu CustoScript and reruns its Start. The label shows the player name matching val.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ButtonSlider2 : MonoBehaviour
{
	public Texture img;
	public GameObject slidersL;
	public GameObject slidersR;
	public GameObject renderworld;
	public float delay;
	public GameObject parentGrp;
	public int locked;
	public int focusorder;
	public int hovered;
	public string sel;
	public float min;
	public float max;
	public float val;
	public int lastpress;
	
	public ButtonSlider2 ()
	{
		sel = "MenuLR";
		max = 3;
	}

	public virtual void Start ()
	{
		// max comes from Globals.players, so the constructor's 3 is overwritten and val ranges
		// from min up to the player count.
		max = Globals.players;
		val = 0;
	}

	public virtual void Update ()
	{
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived != 3) {
			return;
		}
		if (delay > 0) {
			delay -= Time.deltaTime;
		}
		var axis = Input.GetAxisRaw (sel);
		// Values outside 0 to 3 leave the text unchanged.
		if (val == 0) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player0name;
		}
		if (val == 1) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player1name;
		}
		if (val == 2) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player2name;
		}
		if (val == 3) {
			((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = Globals.player3name;
		}
		if (!(axis > -1) && delay <= 0 && hovered == 1 && Globals.players > 0) {
			// A one-second delay paces changes while the axis is held.
			delay = 1;
			// Keys join the name with val's text, e.g. upgrades0 for val 0, and every value is
			// stored as a string.
			PlayerPrefs.SetString ("upgrades" + val, RuntimeServices.op_Addition (String.Empty, Globals.upgrades));
			PlayerPrefs.SetString ("modsteering" + val, RuntimeServices.op_Addition (String.Empty, Globals.modsteering));
			PlayerPrefs.SetString ("modweight" + val, RuntimeServices.op_Addition (String.Empty, Globals.modweight));
			PlayerPrefs.SetString ("modaccel" + val, RuntimeServices.op_Addition (String.Empty, Globals.modaccel));
			PlayerPrefs.SetString ("modtopspeed" + val, RuntimeServices.op_Addition (String.Empty, Globals.modtopspeed));
			val -= 1;
			// With min 0 and max 2, stepping left from 0 wraps to 2.
			if (val < min) {
				val = max;
			}
			if (val > max) {
				val = min;
			}
			((CustoScript)GameObject.Find ("mainMenu").GetComponent (typeof(CustoScript))).curpl = (int)val;
			((CustoScript)GameObject.Find ("mainMenu").GetComponent (typeof(CustoScript))).Start ();
		}
		if (!(axis < 1) && delay <= 0 && hovered == 1 && Globals.players > 0) {
			delay = 1;
			PlayerPrefs.SetString ("upgrades" + val, RuntimeServices.op_Addition (String.Empty, Globals.upgrades));
			PlayerPrefs.SetString ("modsteering" + val, RuntimeServices.op_Addition (String.Empty, Globals.modsteering));
			PlayerPrefs.SetString ("modweight" + val, RuntimeServices.op_Addition (String.Empty, Globals.modweight));
			PlayerPrefs.SetString ("modaccel" + val, RuntimeServices.op_Addition (String.Empty, Globals.modaccel));
			PlayerPrefs.SetString ("modtopspeed" + val, RuntimeServices.op_Addition (String.Empty, Globals.modtopspeed));
			val += 1;
			if (val < min) {
				val = max;
			}
			// Stepping right past max wraps back to min.
			if (val > max) {
				val = min;
			}
			((CustoScript)GameObject.Find ("mainMenu").GetComponent (typeof(CustoScript))).curpl = (int)val;
			((CustoScript)GameObject.Find ("mainMenu").GetComponent (typeof(CustoScript))).Start ();
		}
		// Focus is updated after input, so input counts only from the frame after focus arrives.
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus == focusorder) {
			hovered = 1;
			slidersL.renderer.enabled = true;
			slidersR.renderer.enabled = true;
		} else if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus != focusorder) {
			hovered = 0;
			lastpress = 0;
			slidersL.renderer.enabled = false;
			slidersR.renderer.enabled = false;
		}
	}

	public virtual void Main ()
	{
	}
}
