/*
 * Plays a MovieTexture on this object's material after stretching the object to the screen's
 * aspect. StartMovie starts playback when autostart is off.
 */
using UnityEngine;

public class PlayMovie : MonoBehaviour
{
	public MovieTexture movie;
	public bool looping = true;
	public bool autostart = true;

	void Start()
	{
		float tmpRatio;

		tmpRatio = (float)Screen.width / (float)Screen.height;

		Vector3 scale = transform.localScale;
		// On a 1920x1080 screen with y scale 1, x becomes about 1.78.
		scale.x = transform.localScale.y * tmpRatio;
		transform.localScale = scale;
		
		renderer.material.mainTexture = movie;
		movie.loop = looping;
		if (autostart) movie.Play();
	}
	
	public void StartMovie()
	{
		movie.Play();
	}

}
