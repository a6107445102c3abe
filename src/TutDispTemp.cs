/*
 * Types a loading log, one step per full left press: the first press fills txt1, and each later
 * press appends the next of seven lines to txt2, with delay allowing one step per 0.2 seconds.
 */
using UnityEngine;

public class TutDispTemp : MonoBehaviour
{
	public TextMesh txt1, txt2;
	public float delay;
	public int txtcnt;
	
	public virtual void Start ()
	{
		txt1.text = string.Empty;
		txt2.text = string.Empty;
	}

	public virtual void Update ()
	{
		if (delay > 0) 
		{
			delay -= Time.deltaTime;
		}
		
		float horizontal = Input.GetAxis("Horizontal");
		// Only a full left deflection of exactly -1 counts; past the seventh line txtcnt keeps
		// rising but adds nothing.
		if (horizontal == -1 && delay <= 0)
		{
			delay = .2f;
			if (txt1.text == string.Empty)
			{
				txt1.text = "LOADING TUTORIAL...";
			}
			else
			{
				txtcnt++;
				if (txtcnt == 1)
				{
					txt2.text += "ACTIVATING HOLO-PROJECTORS...";
				}
				if (txtcnt == 2)
				{
					txt2.text += "\n\nHOLO-PROJECTORS ONLINE";
				}
				if (txtcnt == 3)
				{
					txt2.text += "\n\nACTIVATING VIDEO PLAYER...";
				}
				if (txtcnt == 4)
				{
					txt2.text += "\n\nVIDEO PLAYER ONLINE...";
				}
				if (txtcnt == 5)
				{
					txt2.text += "\n\nDOING TECHNICAL THINGS...";
				}
				if (txtcnt == 6)
				{
					txt2.text += "\n\nTECHNICAL THINGS COMPLETE...";
				}
				if (txtcnt == 7)
				{
					txt2.text += "\n\n\nTUTORIAL LOADED...";
				}
			}
		}
	}
}
