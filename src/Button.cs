/*
 * Acts as one menu entry driven by its ButtonGroup, reading the group's actived state and focus
 * each frame. It swaps textures for its normal, hover, selected-while-locked and locked looks only
 * while the group is in state 3. Pressing MenuOK on a focused, unlocked button plays a sound, sets
 * clicked and moves the group to state 4, which starts the group's slide-off transition.
 */
using System;
using UnityEngine;

[Serializable]
public class Button : MonoBehaviour
{
	public Texture img;
	public Texture imghover;
	public Texture imgselect;
	public Texture imglocked;
	public GameObject renderworld;
	public int clicked;
	public GameObject parentGrp;
	public int locked;
	public int focusorder;
	public int hovered;
	
	public virtual void Start ()
	{
		if (locked == 0) {
			renderworld.renderer.material.SetTexture ("_MainTex", img);
		} else {
			renderworld.renderer.material.SetTexture ("_MainTex", imglocked);
		}
		clicked = 0;
	}

	public virtual void Update ()
	{
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived != 3) {
			return;
		}
		var okPressed = Input.GetButton ("MenuOK");
		if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus == focusorder) {
			renderworld.renderer.material.SetTexture ("_MainTex", imghover);
			hovered = 1;
			// hovered was just set to 1, so a focused locked button always shows imgselect instead
			// of imghover.
			if (hovered == 1 && locked == 1) {
				renderworld.renderer.material.SetTexture ("_MainTex", imgselect);
			}
			if (okPressed && locked == 0) {
				if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived == 3) {
					GameObject.Find ("snd_ok").audio.Play ();
				}
				clicked = 1;
				((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived = 4;
			} else if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).actived == 3) {
				clicked = 0;
			}
		} else if (((ButtonGroup)parentGrp.GetComponent (typeof(ButtonGroup))).focus != focusorder) {
			hovered = 0;
			renderworld.renderer.material.SetTexture ("_MainTex", img);
		}
		// An unfocused locked button ends on imglocked, overriding the img set just above.
		if (locked == 1 && hovered == 0) {
			renderworld.renderer.material.SetTexture ("_MainTex", imglocked);
		}
		if (clicked == 1) {
			hovered = 1;
		}
	}

	public virtual void Main ()
	{
	}
}
