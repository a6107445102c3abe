/*
 * Steps through tutorial pages on this object's material, one per MenuOK press, then fades out,
 * lowers the music and loads Globals.nextlev. The screens counter drives it all: at 1 the overlay
 * fades in, 2 to 8 pick tut2 to tut8, and any value above 8 starts the exit.
 */
using UnityEngine;

public class QuickTutorialScript : MonoBehaviour
{
	public GUITexture fade;
	public int screens = 1;
	public float delay;
	public Texture tut1;
	public Texture tut2;
	public Texture tut3;
	public Texture tut4;
	public Texture tut5;
	public Texture tut6;
	public Texture tut7;
	public Texture tut8;
	

	void Start()
	{
		Color fadeColor = fade.color;
		fadeColor.a = 1;
		fade.color = fadeColor;
	}
	
	void Update()
	{
		if (screens == 1)
		{
			// The overlay fades away only while screens is still 1.
			if (fade.color.a > 0)
			{
				Color fadeColor = fade.color;
				fadeColor.a = fade.color.a - Time.deltaTime;
				fade.color = fadeColor;
			}
		}
		// A press on page 8 makes screens 9, which starts this fade. Later presses keep screens
		// above 8.
		if (screens > 8)
		{
			if (fade.color.a < 1)
			{
				Color fadeColor = fade.color;
				fadeColor.a = fade.color.a + Time.deltaTime;
				fade.color = fadeColor;
				GameObject.Find("cam").audio.volume -= Time.deltaTime;
				
			}
		}
		if (screens > 8)
		{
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
		
		if (Input.GetButton("MenuOK") && delay <= 0)
		{	
			// Resetting delay to 1 means a held button advances only one page per second. screens
			// is raised before the checks, so a press on page 1 shows tut2; tut1 is shown only if
			// screens was 0 before the press.
			delay = 1;
			screens ++;
			if (screens == 1){
			gameObject.renderer.material.mainTexture = tut1;
			}
			if (screens == 2){
			gameObject.renderer.material.mainTexture = tut2;
			}
			if (screens == 3){
			gameObject.renderer.material.mainTexture = tut3;
			}
			if (screens == 4){
			gameObject.renderer.material.mainTexture = tut4;
			}
			if (screens == 5){
			gameObject.renderer.material.mainTexture = tut5;
			}
			if (screens == 6){
			gameObject.renderer.material.mainTexture = tut6;
			}
			if (screens == 7){
			gameObject.renderer.material.mainTexture = tut7;
			}
			if (screens == 8){
			gameObject.renderer.material.mainTexture = tut8;
			}
		}
	}
}
