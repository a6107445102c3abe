/*
 * Shows a timed screen, then loads the credits or title level once its audio ends. In VR outside
 * part 1, Start plays the audio, resets the texture to show all of it, and starts an attached
 * PlayMovie.
 */
using UnityEngine;

[System.Serializable]
public class UnlockScreenLogic : MonoBehaviour {

	
	public float  wait = 0;
	
	public float  timespent = 0;
	
	public virtual void  Start (){
		if (Globals.isvr == 1 && ispart1 == 0) {
			audio.Play ();
			renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0, 0));
			renderer.material.SetTextureScale ("_MainTex", new Vector2 (1, 1));
			if ((PlayMovie)this.gameObject.GetComponent (typeof(PlayMovie)) != null)	{
				((PlayMovie)this.gameObject.GetComponent (typeof(PlayMovie))).StartMovie ();
			}
		}
	}
	
	public bool iscredits = false;
	
	public int ispart1 = 0;
	
	public virtual void  Update (){
		wait = wait + Time.deltaTime;
		// The one-second wait keeps audio that has not started yet from triggering the level
		// change on the first frames.
		if ((wait > 1))	{
			if (!audio.isPlaying) {
				(GameObject.Find ("loadingscreen")).guiText.enabled = true;
				if (Globals.isvr == 0) {
					((Temp_AttractVid)this.GetComponent (typeof(Temp_AttractVid))).StopVid ();
				}
				if (iscredits)
					Application.LoadLevel (Globals.lvl_credits);
				else
					Application.LoadLevel (Globals.lvl_title);
			}
		}
	}
}
