/*
 * Plays a timed run of intro subtitles into a text and its shadow. After 50 seconds it shows the
 * loading text, stops the attract video and loads Globals.nextlev.
 */
using UnityEngine;


public class TutorialSubtitleLogic : MonoBehaviour
{
	public TextMesh txt,txtshad;
	public string sub1, sub2, sub3, sub4, sub5, sub6, sub7, sub8, nextSub = string.Empty, skipper = "MenuOK";
	public float wait, wait2;

	public virtual void Start ()
	{
		sub1 = "You have been chosen to compete in the Chaos Ride, the fastest racing tournament ever\ncreated.";
		sub2 = "You will be piloting a Chaos Rider, an extremely fast and easily upgradeable hover-cycle.";
		sub3 = "You will be racing in multiple locations using the magnetic tunnels that have been\ninstalled for the tournament.";
		sub4 = "You can move freely within the inside of the tunnels, and bend the laws of physics\nto reach speeds of up to eight hundred miles per hour.";
		sub5 = "Win events to unlock new locations, and to unlock new upgrades for your vehicle.";
		sub6 = "Before you can enter the tournament, you must come first in the qualifying race.";
		sub7 = "We will show you how to race as you play the first lap.";
		sub8 = "Show us your skills!";
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		wait += Time.deltaTime;
	
		if (wait > 50) 
		{
			GameObject.Find("loadingscreen").guiText.enabled = true;
			((Temp_AttractVid)GetComponent(typeof(Temp_AttractVid))).StopVid();
			audio.Stop();
			Application.LoadLevel(Globals.nextlev);
		}
		
		// The text shows the subtitle chosen in the previous frame, so each change appears one
		// frame late.
		txt.text = nextSub;
		txtshad.text = nextSub;
		// Every threshold is tested in order and later ones overwrite earlier ones, so the last
		// one passed wins: at wait 22, sub1 through sub4 are assigned in turn, and sub4 stays
		// until 30.
		if (wait > 1) 
		{
			nextSub = sub1;
		}
		if (wait > 8) 
		{
			nextSub = sub2;
		}
		if (wait > 14) 
		{
			nextSub = sub3;
		}
		if (wait > 21) 
		{
			nextSub = sub4;
		}
		if (wait > 30) 
		{
			nextSub = sub5;
		}
		if (wait > 36.5f) 
		{
			nextSub = sub6;
		}
		if (wait > 40) 
		{
			nextSub = sub7;
		}
		if (wait > 45) 
		{
			nextSub = sub8;
		}
		// The last second is blank before the level loads.
		if (wait > 49) 
		{
			nextSub = string.Empty;
		}
	}
}
