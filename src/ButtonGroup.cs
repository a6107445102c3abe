/*
 * Keeps a menu group's stage in actived. State 0 parks the group offscreen at x 10000. States 1
 * and 2 slide it in from 40 units right of its start at speed units per second. State 3 takes
 * left/right input to move focus, states 4 and 5 slide it 40 units left, and state 6 parks it
 * offscreen again. Buttons in the group read focus and actived, and a button press sets actived to
 * 4.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonGroup : MonoBehaviour
{
	public int buttoncount;
	public int focus;
	public float delay;
	public string sel;
	public int i;
	public Vector3 startPos;
	public int actived;
	public int speed;
	public int prevfocus;
	
	public ButtonGroup ()
	{
		buttoncount = 9;
		sel = "MenuLR";
		speed = 100;
		prevfocus = -1;
	}

	public virtual void Start ()
	{
		startPos = transform.position;
		if (actived == 0) {
			var pos = transform.position;
			pos.x = 10000;
			transform.position = pos;
		}
	}

	public virtual void transitionOn ()
	{
		if (actived == 1) {
			var pos = transform.position;
			pos.x = startPos.x + 40;
			transform.position = pos;
			actived = 2;
		}
		if (actived == 2) {
			if (transform.position.x > startPos.x) {
				// At speed 100 the 40-unit slide takes about 0.4 seconds.
				var movedX = transform.position.x - Time.deltaTime * speed;
				var movedPos = transform.position;
				movedPos.x = movedX;
				transform.position = movedPos;
			} else {
				var finalPos = transform.position;
				finalPos.x = startPos.x;
				transform.position = finalPos;
				actived = 3;
				// Arriving always resets focus to the first entry.
				focus = 0;
			}
		}
	}

	public virtual void transitionOff ()
	{
		if (actived == 4) {
			var pos = transform.position;
			pos.x = startPos.x;
			transform.position = pos;
			actived = 5;
		}
		if (actived == 5) {
			if (transform.position.x > startPos.x - 40) {
				var movedX = transform.position.x - Time.deltaTime * speed;
				var movedPos = transform.position;
				movedPos.x = movedX;
				transform.position = movedPos;
			} else {
				var resetPos = transform.position;
				resetPos.x = startPos.x;
				transform.position = resetPos;
				actived = 6;
				var offscreenPos = transform.position;
				offscreenPos.x = 10000;
				transform.position = offscreenPos;
			}
		}
	}

	public virtual void Update ()
	{
		if (actived < 3) {
			transitionOn ();
		}
		if (actived >= 4 && actived < 6) {
			transitionOff ();
		}
		if (actived == 3) {
			if (delay > 0) {
				delay -= Time.deltaTime;
			}
			var axis = Input.GetAxisRaw (sel);
			// Only a full left push (axis -1) steps focus back; the 0.2 second delay limits
			// repeats while the axis is held.
			if (!(axis > -1) && delay <= 0) {
				delay = 0.2f;
				prevfocus = -1;
				focus--;
				if (actived == 3 && buttoncount > 0) {
					GameObject.Find ("snd_select").audio.Play ();
				}
			}
			if (!(axis < 1) && delay <= 0) {
				delay = 0.2f;
				prevfocus = 1;
				focus++;
				if (actived == 3 && buttoncount > 0) {
					GameObject.Find ("snd_select").audio.Play ();
				}
			}
			// Focus wraps over buttoncount + 1 slots, 0 through buttoncount: with 9, stepping left
			// from 0 gives 9, and stepping right from 9 gives 0.
			if (focus < 0) {
				focus = buttoncount;
			}
			if (focus > buttoncount) {
				focus = 0;
			}
		}
	}

	public virtual void Main ()
	{
	}
}
