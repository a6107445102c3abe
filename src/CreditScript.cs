/*
 * Fades the fade overlay in, holds for wait seconds, then fades it out and loads the title level,
 * moving this object forward at 0.25 units per second throughout.
 */
using UnityEngine;

[System.Serializable]
public class CreditScript : MonoBehaviour
{
	public float wait = 3;
	public float inc = 0;
	
	public void Start ()
	{
	}
	
	public void Update ()
	{
		// The fade-in runs only until the hold timer starts.
		if (inc == 0)
		{
			if (GameObject.Find("fade").guiTexture.color.a > 0)
			{
				Color fadeColor = GameObject.Find("fade").guiTexture.color;
				fadeColor.a = fadeColor.a - (Time.deltaTime*2);
				GameObject.Find("fade").guiTexture.color = fadeColor;
			}
		}
		
		// The hold timer counts only while the overlay is fully transparent.
		if (GameObject.Find("fade").guiTexture.color.a <= 0)
			inc = inc + Time.deltaTime;
		
		if (inc >= wait)
		{
			if (GameObject.Find("fade").guiTexture.color.a < 1)
			{
				Color fadeColor = GameObject.Find("fade").guiTexture.color;
				// At half a unit per second, going from transparent to opaque takes about two
				// seconds.
				fadeColor.a = fadeColor.a + (Time.deltaTime*0.5f);
				GameObject.Find("fade").guiTexture.color = fadeColor;
			}
		}
		if (inc >= wait)
		{
			if (GameObject.Find("fade").guiTexture.color.a >= 1)
			{
				Application.LoadLevel(Globals.lvl_title);
			}
		}
		
		transform.Translate(0, 0, Time.deltaTime*0.25f);
	}
}
