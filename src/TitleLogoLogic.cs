/*
 * At start, shows the title view when Globals.prevunlock is empty and the unlock view otherwise. A
 * click on either button hands focus to the main menu group.
 */
using UnityEngine;

public class TitleLogoLogic : MonoBehaviour
{
	public GameObject titleLogo;
	public GameObject titleUnlock;
	public GameObject mainMenu;
	
	public float waittoAL;

	void Start() 
	{
	
	if (Globals.prevunlock == "")
	{
		GameObject.Find("TitleParent").active = true;
		GameObject.Find("UnlockParent").active = false;
	}
	else
	{
		GameObject.Find("TitleParent").active = false;
		GameObject.Find("UnlockParent").active = true;
	}
	
	
	}
	
	void Update () 
	{
	
		if (titleLogo.GetComponent<Button>().clicked == 1 || titleUnlock.GetComponent<Button>().clicked == 1) 
		{
			
			
			gameObject.GetComponent<ButtonGroup>().actived = 4;
			mainMenu.GetComponent<ButtonGroup>().actived = 1;
			
			// Clearing both flags stops the hand-off from running again next frame.
			titleLogo.GetComponent<Button>().clicked = 0;
			titleUnlock.GetComponent<Button>().clicked = 0;
			
		}
		else
		{
		// Counts seconds only on frames with no click.
		waittoAL += Time.deltaTime;
		}
		
	}
	

}
