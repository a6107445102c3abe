/*
 * Lets the player step through the screen resolutions the display reports while its ButtonGroup is
 * in state 3 and this item has focus. Each step updates the label, applies the resolution
 * fullscreen outside VR and saves width and height to PlayerPrefs. A selection label renderer is
 * switched on when focus arrives and off when it leaves.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ButtonSliderRes : MonoBehaviour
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
	public float inc;
	public int lastpress;
	public Resolution[] res;
	public Renderer lblselmod;
	
	public ButtonSliderRes ()
	{
		sel = "MenuLR";
		max = 1;
		val = 0.5f;
		inc = 0.1f;
	}

	public virtual void Start ()
	{
		res = Screen.resolutions;
		// Start replaces the constructor's defaults, so val becomes an index into res that moves
		// by 1.
		inc = 1;
		max = res.Length - 1;
		// Used when no entry matches the current screen size: with 5 resolutions, index 3.
		val = res.Length - 2;
		// i runs to max inclusive, which is the last index, and the last match wins.
		for (int i = 0; i <= max; i++) {
			if (res [i].width == Screen.width && res [i].height == Screen.height) {
				val = i;
			}
		}
		((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (String.Empty, Screen.width), " x "), Screen.height);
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
		if (!(axis > -1) && delay <= 0 && hovered == 1) {
			lastpress = -1;
			delay = 0.5f;
			if (!(val <= min)) {
				val -= inc;
				((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (String.Empty, res [(int)val].width), " x "), res [(int)val].height);
				if (Globals.isvr == 0) {
					Screen.SetResolution (res [(int)val].width, res [(int)val].height, true);
				}
				// Width and height are saved as strings of their pixel counts.
				PlayerPrefs.SetString ("screenwidth", RuntimeServices.op_Addition (String.Empty, res [(int)val].width));
				PlayerPrefs.SetString ("screenheight", RuntimeServices.op_Addition (String.Empty, res [(int)val].height));
				// val stays whole with inc 1, so this rounding leaves it unchanged.
				val = Mathf.Round (val * 100) / 100f;
			}
		}
		if (!(axis < 1) && delay <= 0 && hovered == 1) {
			lastpress = 1;
			delay = 0.5f;
			if (!(val >= max)) {
				val += inc;
				((TextMesh)renderworld.GetComponent (typeof(TextMesh))).text = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (String.Empty, res [(int)val].width), " x "), res [(int)val].height);
				if (Globals.isvr == 0) {
					Screen.SetResolution (res [(int)val].width, res [(int)val].height, true);
				}
				PlayerPrefs.SetString ("screenwidth", RuntimeServices.op_Addition (String.Empty, res [(int)val].width));
				PlayerPrefs.SetString ("screenheight", RuntimeServices.op_Addition (String.Empty, res [(int)val].height));
			}
		}
		// Focus is checked after input handling, so a step needs focus held since the previous
		// frame.
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus == focusorder) {
			// lblselmod changes only on the transition into or out of focus, which hovered tracks.
			if (hovered == 0) {
				lblselmod.enabled = true;
			}
			hovered = 1;
			slidersL.renderer.enabled = true;
			slidersR.renderer.enabled = true;
		} else if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus != focusorder) {
			if (hovered == 1) {
				lblselmod.enabled = false;
			}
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
