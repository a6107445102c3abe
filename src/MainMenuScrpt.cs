/*
 * Drives the main menu. Start counts completed entries in PlayerPrefs across five modes, two
 * directions and nine tracks, 90 in all. It shows the count and a rounded percentage and stores
 * that percentage in Globals.progress. Update polls each button's clicked flag, sets
 * Globals.players and Globals.isvr, picks the cameras and sets this menu's ButtonGroup to 4. It
 * then opens track select and the map, or starts a level through TitleNewUILogic.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class MainMenuScrpt : MonoBehaviour
{
	public GameObject fourplayer;

	public GameObject threeplayer;

	public GameObject quit;

	public GameObject twoplayer;

	public GameObject oneplayer;

    public GameObject vrmode;

	public GameObject options;

	public GameObject tracksel;

	public GameObject mapscreen;

	public GameObject optionsscreen;

	public TextMesh progress;

	public TextMesh completed;

	public virtual void Start ()
	{
        string saved;
        string mode = null;
        int totalcomplete = 0;
        string dir = null;
        // pp picks the mode, p the direction and i the track, so keys read like "posraceforward1"
        // or "timetimereverse9".
        for (int pp = 1; pp <= 5; pp++)
        {
            if (pp == 1) { mode = "race"; }
            if (pp == 2) { mode = "elim"; }
            if (pp == 3) { mode = "survival"; }
            if (pp == 4) { mode = "marathon"; }
            if (pp == 5) { mode = "time"; }
            for (int p = 0; p <= 1; p++)
            {
                for (int i = 1; i <= 9; i++)
                {
                    if (p == 0) { dir = "forward"; }
                    if (p == 1) { dir = "reverse"; }
                    if (pp == 5)
                    {
                        // A time-mode track counts as done when any stored value differs from the
                        // "0" default.
                        saved = PlayerPrefs.GetString("time" + mode + dir + i, "0");
                        if (saved != "0") { totalcomplete += 1; }
                    }
                    else
                    {
                        // In the other modes only a stored "1" counts.
                        saved = PlayerPrefs.GetString("pos" + mode + dir + i, "0");
                        if (saved == "1") { totalcomplete += 1; }
                    }
                }
            }
        }
		completed.text = string.Empty + totalcomplete + "/90";
        // Example: 45 completions give 45 / 90 * 100 = 50, shown as "50%"; 1 completion gives
        // 1.11, rounded to 1.
        float percnt = float.Parse(totalcomplete.ToString()) / 90f * 100;
        percnt = Mathf.RoundToInt(percnt);
		progress.text = string.Empty + percnt + "%";
        Globals.progress = (int)percnt;
        
	}
	
	/// <summary>
	/// Buttons are checked in this fixed order. If several flags are set on one frame, each branch
	/// runs and the last one to write Globals and the cameras wins.
	/// </summary>
	public virtual void Update ()
	{
		// Options hides this menu and activates the options screen's ButtonGroup, leaving the
		// player count and cameras unchanged.
		if (((Button)(options.GetComponent(typeof(Button)))).clicked == 1) {
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
			((ButtonGroup)(optionsscreen.GetComponent(typeof(ButtonGroup)))).actived = 1;
			((Button)(options.GetComponent(typeof(Button)))).clicked = 0;
		}
		
		if (((Button)(oneplayer.GetComponent(typeof(Button)))).clicked == 1) {
			// players holds the player count minus one: the one- to four-player buttons store 0 to
			// 3.
			Globals.players = 0;
            Globals.isvr = 0;
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
            ((Button)(oneplayer.GetComponent(typeof(Button)))).clicked = 0;
            // Non-VR play uses "cam" and disables the left and right cameras that VR mode enables.
            GameObject.Find("cam").camera.enabled = true;
            GameObject.Find("CameraLeft").camera.enabled = false;
            GameObject.Find("CameraRight").camera.enabled = false;
            // On a first run the tutorial level is started through TitleNewUILogic with fader 2,
            // while Globals.nextlev is set to track 1.
            if (Globals.firstTime == 1) {
                ((TitleNewUILogic)(GameObject.Find("TitleNewUI").GetComponent(typeof(TitleNewUILogic)))).nextlevel = Globals.lvl_tutorial;
                ((TitleNewUILogic)(GameObject.Find("TitleNewUI").GetComponent(typeof(TitleNewUILogic)))).fader = 2;
                Globals.nextlev = Globals.lvl_track1;
            } else {
                 // Until forward race track 1 has a stored "1", the menu goes straight to track 1;
                 // after that it opens track select and the map.
                 if (PlayerPrefs.GetString("posraceforward1","0") != "1") {
                    ((TitleNewUILogic)(GameObject.Find("TitleNewUI").GetComponent(typeof(TitleNewUILogic)))).nextlevel = Globals.lvl_track1;
                    ((TitleNewUILogic)(GameObject.Find("TitleNewUI").GetComponent(typeof(TitleNewUILogic)))).fader = 2;
                    Globals.nextlev = Globals.lvl_track1;      
                 }
                 else {
                    ((ButtonGroup)(tracksel.GetComponent(typeof(ButtonGroup)))).actived = 1;
                    ((MapScript)(mapscreen.GetComponent(typeof(MapScript)))).actived = 1;
                 }
            }
		}
        // VR is single-player and, unlike the one-player button, always opens track select.
        if (((Button)(vrmode.GetComponent(typeof(Button)))).clicked == 1) {
            Globals.players = 0;
            Globals.isvr = 1;
            GameObject.Find("cam").camera.enabled = false;
            GameObject.Find("CameraLeft").camera.enabled = true;
            GameObject.Find("CameraRight").camera.enabled = true;
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
            ((ButtonGroup)(tracksel.GetComponent(typeof(ButtonGroup)))).actived = 1;
            ((MapScript)(mapscreen.GetComponent(typeof(MapScript)))).actived = 1;
            ((Button)(vrmode.GetComponent(typeof(Button)))).clicked = 0;   
        } 
		if (((Button)(twoplayer.GetComponent(typeof(Button)))).clicked == 1) {
            Globals.players = 1;
            Globals.isvr = 0;
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
			((ButtonGroup)(tracksel.GetComponent(typeof(ButtonGroup)))).actived = 1;
			((MapScript)(mapscreen.GetComponent(typeof(MapScript)))).actived = 1;
			((Button)(twoplayer.GetComponent(typeof(Button)))).clicked = 0;
            GameObject.Find("cam").camera.enabled = true;
            GameObject.Find("CameraLeft").camera.enabled = false;
            GameObject.Find("CameraRight").camera.enabled = false;
		}
		
		if (((Button)(threeplayer.GetComponent(typeof(Button)))).clicked == 1) {
            Globals.players = 2;
            Globals.isvr = 0;
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
			((ButtonGroup)(tracksel.GetComponent(typeof(ButtonGroup)))).actived = 1;
			((MapScript)(mapscreen.GetComponent(typeof(MapScript)))).actived = 1;
			((Button)(threeplayer.GetComponent(typeof(Button)))).clicked = 0;
            GameObject.Find("cam").camera.enabled = true;
            GameObject.Find("CameraLeft").camera.enabled = false;
            GameObject.Find("CameraRight").camera.enabled = false;
		}
		
		// Quit's clicked flag is never reset, and Application.Quit does nothing in the editor.
		if (((Button)(quit.GetComponent(typeof(Button)))).clicked == 1) {
			Application.Quit();
		}
		
		if (((Button)(fourplayer.GetComponent(typeof(Button)))).clicked == 1) {
			Globals.players = 3;
            Globals.isvr = 0;
            ((ButtonGroup)(gameObject.GetComponent(typeof(ButtonGroup)))).actived = 4;
			((ButtonGroup)(tracksel.GetComponent(typeof(ButtonGroup)))).actived = 1;
			((MapScript)(mapscreen.GetComponent(typeof(MapScript)))).actived = 1;
			((Button)(fourplayer.GetComponent(typeof(Button)))).clicked = 0;
            GameObject.Find("cam").camera.enabled = true;
            GameObject.Find("CameraLeft").camera.enabled = false;
            GameObject.Find("CameraRight").camera.enabled = false;
		}
	}
	
	public virtual void Main ()
	{
	}
}
