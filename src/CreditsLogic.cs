/*
 * Runs the credits scene. In VR mode it swaps the main camera for a left and right pair, then
 * fades the overlay out over about a second and raises the Quad at 0.5 units per second. The music
 * fades and the title level loads as the Quad passes set heights, and MenuCancel skips straight to
 * the title.
 */
using UnityEngine;

[System.Serializable]
public class CreditsLogic : MonoBehaviour
{
	public void Start ()
	{
		if (Globals.isvr == 1)
		{
			GameObject.Find("cam").camera.enabled = false;
			GameObject.Find("CameraLeft").camera.enabled = true;
			GameObject.Find("CameraRight").camera.enabled = true;
		}
	}
	
	public void Update ()
	{
		if (GameObject.Find("fade").guiTexture.color.a > 0)
		{
			Color fadeColor = GameObject.Find("fade").guiTexture.color;
			fadeColor.a = fadeColor.a - Time.deltaTime;
			GameObject.Find("fade").guiTexture.color = fadeColor;
		}
		
		if (GameObject.Find("fade").guiTexture.color.a <= 0)
		{
			Vector3 quadPos = GameObject.Find("Quad").transform.position;
			quadPos.y = quadPos.y + (Time.deltaTime * 0.5f);
			GameObject.Find("Quad").transform.position = quadPos;
		}
		// Between heights 14 and 15 the Quad needs two seconds, lowering the volume by about 1 in
		// total before the level changes.
		if (GameObject.Find("Quad").transform.position.y > 14)
		{
			GameObject.Find("music").audio.volume = GameObject.Find("music").audio.volume - (Time.deltaTime*0.5f); 
		}
		
		
		if (GameObject.Find("Quad").transform.position.y > 15)
		{
			Application.LoadLevel(Globals.lvl_title);
		}
		
		if (Input.GetButton("MenuCancel"))
		{
			Application.LoadLevel(Globals.lvl_title);
		}
	}
}
