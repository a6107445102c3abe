/*
 * Shows one full-screen page: the overlay starts fully opaque and fades away, then a MenuOK press
 * (once delay has run out) sets fader to 1, which fades the overlay back in, lowers the music and
 * loads Globals.nextlev. The fader value is the only state that switches between these phases.
 */
using UnityEngine;

public class OneScreen : MonoBehaviour
{
	public GUITexture fade;
	public float delay;
	public int fader;

	void Start()
	{
		// With VR on, the single camera is switched off and the left and right eye cameras are
		// switched on.
		if (Globals.isvr == 1)
		{
			GameObject.Find("cam").camera.enabled = false;
			GameObject.Find("CameraLeft").camera.enabled = true;
			GameObject.Find("CameraRight").camera.enabled = true;
		}
		
		Color fadeColor = fade.color;
		fadeColor.a = 1;
		fade.color = fadeColor;
	}
	
	void Update()
	{
		if (fader == 0)
		{
			if (fade.color.a > 0)
			{
				Color fadeColor = fade.color;
				fadeColor.a = fade.color.a - Time.deltaTime;
				fade.color = fadeColor;
			}
		}
		if (fader == 1)
		{
			if (fade.color.a < 1)
			{
				Color fadeColor = fade.color;
				fadeColor.a = fade.color.a + Time.deltaTime;
				fade.color = fadeColor;
				GameObject.Find("cam").audio.volume -= Time.deltaTime;
			}
		}
		if (fader == 1)
		{
			// Alpha can't pass this check until the branch above has raised it to 1 or more.
			if (fade.color.a >= 1)
			{
				GameObject.Find("loadingscreen").guiText.enabled = true;
				GameObject.Find("cam").audio.Stop();
				Application.LoadLevel(Globals.nextlev);
			}
		}
		
		if (delay > 0)
		{
			delay -= Time.deltaTime;
		}
		
		// Any press is ignored until delay has counted down to 0, and a held button acts as soon
		// as it has.
		if (Input.GetButton("MenuOK") && delay <= 0)
		{
			fader = 1;
		}
	}
}
