/*
 * Works as a slider inside a ButtonGroup that trades Globals.upgrades points for val while the
 * group is in state 3 and the slider has focus. Left lowers val by inc and refunds a point. Right
 * raises val and spends a point, or plays a cancel sound when none remain. val is drawn by moving
 * the bar's local x.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonSlider : MonoBehaviour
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
	
	public ButtonSlider ()
	{
		sel = "MenuLR";
		max = 1;
		val = 0.5f;
		inc = 0.1f;
	}

	public virtual void Start ()
	{
		var scale = renderworld.transform.localScale;
		scale.x = inc;
		renderworld.transform.localScale = scale;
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
			delay = 0.1f;
			if (!(val <= min)) {
				Globals.upgrades++;
				val -= inc;
				// Rounding to hundredths removes float drift from repeated subtraction, e.g.
				// 0.30000001 becomes 0.3.
				val = Mathf.Round (val * 100) / 100f;
			}
		}
		if (!(axis < 1) && delay <= 0 && hovered == 1 && Globals.upgrades > 0) {
			lastpress = 1;
			delay = 0.1f;
			if (!(val >= max)) {
				Globals.upgrades--;
				val += inc;
			}
		} else if (!(axis < 1) && delay <= 0 && hovered == 1 && Globals.upgrades <= 0) {
			lastpress = 2;
			GameObject.Find ("snd_cancel").audio.Play ();
			delay = 0.1f;
		}
		var barPos = renderworld.transform.localPosition;
		// Centres the bar on max/2: with max 1, val 0.5 puts it at x 0 and val 1 at x 5.
		barPos.x = (val - max / 2) * 10;
		renderworld.transform.localPosition = barPos;
		// Focus is evaluated after input, so on the frame focus arrives hovered is still 0 and
		// input is ignored.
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
