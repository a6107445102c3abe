/*
 * In VR mode, Start plays the audio, resets the main texture's offset and scale and starts
 * PlayMovie. Update loads Globals.nextlev once the skipper button is held or counter passes 75
 * seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class AttractLoopLogic : MonoBehaviour
{
	public string skipper;
	public float counter;
	
	public AttractLoopLogic ()
	{
		skipper = "MenuOK";
	}

	public virtual void Start ()
	{
		if (Globals.isvr == 1) {
			audio.Play ();
			renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, 0));
			renderer.material.SetTextureScale ("_MainTex", new Vector2 (1, 1));
			((PlayMovie)gameObject.GetComponent (typeof(PlayMovie))).StartMovie ();
		}
	}

	public virtual void Update ()
	{
		counter += Time.deltaTime;
		if (Input.GetButton (skipper) || counter > 75) {
			// Outside VR, StopVid2 runs first.
			if (Globals.isvr == 0) {
				((Temp_AttractVid)GetComponent (typeof(Temp_AttractVid))).StopVid2 ();
			}
			Application.LoadLevel (Globals.nextlev);
		}
	}

	public virtual void Main ()
	{
	}
}
