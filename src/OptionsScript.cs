/*
 * Handles the options submenu. A cancel press hands focus back to the main menu group. A click on
 * credits, keys or delete-data stores a target level on TitleNewUILogic and sets its fader to 2.
 */
using UnityEngine;

public class OptionsScript : MonoBehaviour
{
    public GameObject credits;
	public GameObject keys;
    public GameObject res;
	public GameObject delgamedata;
	
	void Start() 
	{

	}
	
	void Update() 
	{
		// An actived value above 5 skips all input handling for this frame.
		if (gameObject.GetComponent<ButtonGroup>().actived > 5) {return;}
		

		// Cancel acts only while actived is 3. Setting it to 4 stops the branch from firing again
		// on later frames while the button is held, and the main menu group's value of 1 takes
		// focus.
		if (Input.GetButton("MenuCancel") && gameObject.GetComponent<ButtonGroup>().actived == 3)
		{

			gameObject.GetComponent<ButtonGroup>().actived = 4;
			GameObject.Find("mainMenu").GetComponent<ButtonGroup>().actived = 1;
			GameObject.Find("snd_cancel").audio.Play();
				
		}
		

		
		if (credits.GetComponent<Button>().clicked == 1) 
		{
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().nextlevel = Globals.lvl_credits;
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().fader = 2;

		}
		
		if (delgamedata.GetComponent<Button>().clicked == 1) 
		{
			// Erases every saved PlayerPrefs key and then sends the player to the title level.
			PlayerPrefs.DeleteAll();
			
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().nextlevel = Globals.lvl_title;
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().fader = 2;

		}
		
		if (keys.GetComponent<Button>().clicked == 1) 
		{
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().nextlevel = Globals.lvl_ctrls;
			GameObject.Find("TitleNewUI").GetComponent<TitleNewUILogic>().fader = 2;

		}
	}
}
