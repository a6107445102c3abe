/*
 * Sets up the tutorial group when the scene starts. With saved progress it removes the objects
 * tagged tutArrow. Otherwise it removes the campos objects, renames the tcampos ones to take their
 * names, and plays its sound. Objects tagged tutObj are also removed when Globals.firstTime is 0.
 */
using UnityEngine;

/// <summary>
/// Tut group start.
/// </summary>
public class Tut_Grp_Start : MonoBehaviour
{
	public virtual void Start ()
	{
		GameObject[] tutarrows;
		
		if (Globals.progress > 0)
		{
			tutarrows = GameObject.FindGameObjectsWithTag("tutArrow");
			for (int i=0; i<tutarrows.Length; i++) 
			{
				Destroy(tutarrows[i]);
			}
		}
		else
		{
			Destroy(GameObject.Find("campos1a"));
			Destroy(GameObject.Find("campos1b"));
			Destroy(GameObject.Find("campos2a"));
			Destroy(GameObject.Find("campos2b"));
			
			GameObject.Find("tcampos1a").name = "campos1a";
			GameObject.Find("tcampos1b").name = "campos1b";
			GameObject.Find("tcampos2a").name = "campos2a";
			GameObject.Find("tcampos2b").name = "campos2b";
			audio.Play();
		}
		
		if (Globals.firstTime == 0)
		{
			tutarrows = GameObject.FindGameObjectsWithTag("tutObj");
			for (int i=0; i<tutarrows.Length; i++) 
			{
				Destroy(tutarrows[i]);
			}
		}
	}
}
