/*
 * Pauses the race to show a tutorial subtitle and control icon while this object's audio plays,
 * then resumes. PauseGame freezes time, quarters the camera volume and mutes the engine and turbo
 * of each player; UnPauseGame reverses these. Update ends the pause by polling audio.isPlaying,
 * not with a timer.
 */
using UnityEngine;

public class Tut_PauseScript : MonoBehaviour
{
	public string subtitle = string.Empty, subtitle2 = string.Empty;
	public Texture controlJoy,controlKey;
	public GUIText tutsub, tutsub2;
	public GUITexture tuticon;
	public int ispaused, triggered, lap = 1;

	public virtual void Start ()
	{
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		if (ispaused == 1 && !audio.isPlaying) 
		{
			UnPauseGame();
		}
		
		// triggered picks the pause condition: 0 waits for the player's car to enter this trigger
		// on the right lap, 1 waits for intro stage 6, and 3 waits for the lap count and the HUD
		// text impact.
		if (ispaused == 0 && triggered == 1 && ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).introloop[0] == 6) 
		{
			PauseGame();
		}
		
		if (ispaused == 0 && triggered == 3 && ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).laps[0] >= lap-1 && ((TextMesh)GameObject.Find("hudtextlap0").GetComponent(typeof(TextMesh))).text == "impact") 
		{
			PauseGame();
		}
	}

	public virtual void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.name == "car4" && triggered == 0) 
		{
			int playerid = ((CarScript)collision.gameObject.GetComponent(typeof(CarScript))).playerid;
			
			//if the object is the player
			if (playerid == 0 && ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).laps[0] == lap-1) 
			{
				PauseGame();
			}
		}
	}

	public virtual void UnPauseGame ()
	{
		GameObject.Find("Tut_Backplate").guiTexture.enabled = false;
		// Multiplying by 4 undoes the quarter set in PauseGame, so the two must stay paired.
		GameObject.Find("thecamera0").audio.volume = GameObject.Find("thecamera0").audio.volume * 4;
		for (int p =0; p < ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).numberofplayers; p++)
		{
			GameObject.Find("engine"+p).audio.mute = false;
			GameObject.Find("turbo"+p).audio.mute = false;
		}
		Time.timeScale = 1;
		tutsub.text = null;
		tutsub2.text = null;
		tuticon.texture = null;
		// triggered 4 matches none of the pause conditions, and the object is then deactivated, so
		// each prompt shows once.
		triggered = 4;
		ispaused = 0;
		gameObject.active = false;
	}

	public virtual void PauseGame ()
	{
		GameObject.Find("Tut_Backplate").guiTexture.enabled = true;
		GameObject.Find("thecamera0").audio.volume = GameObject.Find("thecamera0").audio.volume * .25f;
		Time.timeScale = 0;
		for (int p =0; p < ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).numberofplayers; p++)
		{
			GameObject.Find("engine"+p).audio.mute = true;
			GameObject.Find("turbo"+p).audio.mute = true;
		}
		tutsub.text = subtitle.ToUpper();
		tutsub2.text = subtitle2.ToUpper();
		
		tuticon.texture = controlKey;
		// The keyboard icon is the default; it is swapped for the joystick icon if any joystick
		// name is reported.
		if (Input.GetJoystickNames().Length > 0)
		{
			tuticon.texture = controlJoy;
		}
		audio.Play();
		ispaused = 1;
	}
}
