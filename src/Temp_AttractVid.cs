using UnityEngine;

/// <summary>
/// The video on this object outside VR (in VR the scripts beside it start PlayMovie themselves):
/// it starts with the object's sound, and the scripts stop it before they leave the level.
/// </summary>
[System.Serializable]
public class Temp_AttractVid : MonoBehaviour
{
	public MovieTexture movie;

	public virtual void Start ()
	{
		if (Globals.isvr == 0) {
			renderer.material.mainTexture = movie;
			movie.Play ();
			audio.Play ();
		}
	}

	public virtual void StopVid ()
	{
		movie.Stop ();
	}

	public virtual void StopVid2 ()
	{
		movie.Stop ();
		audio.Stop ();
	}
}
