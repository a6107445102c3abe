/*
 * Turns a mouse click or first touch into a tap flag when the pointer's ray, cast through the
 * camera named cam, starts inside this object's renderer bounds.
 */
using UnityEngine;

[System.Serializable]
public class CheapJoystick : MonoBehaviour {

	public int tapCount = 0;
	public int forceOff = 0;
	
	public void Start () {
		
	}
	
	public void Update () {
		
		// tap?
		Vector3 clickpos = Input.mousePosition;
		
		bool clicked = Input.GetButton("MouseClick");
		
		if (Input.touchCount > 0)
		{
			clicked = true;
			clickpos = Input.GetTouch(0).position;
		}
		Ray mouseray = GameObject.Find("cam").camera.ScreenPointToRay(clickpos);
		
		int candoit = 0;
		
		// Only the ray origin's x and y are compared; depth is ignored.
		if (mouseray.origin.x > renderer.bounds.min.x)
		if (mouseray.origin.x < renderer.bounds.max.x)
		if (mouseray.origin.y > renderer.bounds.min.y)
		if (mouseray.origin.y < renderer.bounds.max.y)
			candoit = 1;
		
		if (clicked && candoit == 1)
		{
			// The flag stays at 1 after release until forceOff is 1.
			tapCount = 1;
		}
		else if (forceOff == 1)
		{
			tapCount = 0;
		}
		
	}
}
