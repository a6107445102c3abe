/*
 * Runs the logo splash. At start it keeps the screen awake, applies a saved fullscreen resolution
 * and turns off either the normal camera or the VR rig. After one second it fades the "fade" GUI
 * texture out, waits wait seconds, and fades it back in. It then loads the attract-loop level that
 * matches Globals.isvr, moving this object forward the whole time.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class LogoScript : MonoBehaviour
{
	public float wait = 3f;

	public float inc;

	public float waittoload;

	public virtual void Start ()
	{
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        // The resolution is stored as strings with 1280x720 defaults; int.Parse throws if a stored
        // value is not an integer.
        int scrwidth = int.Parse(PlayerPrefs.GetString("screenwidth","1280"));
        int scrheight = int.Parse(PlayerPrefs.GetString("screenheight","720"));
        
        Screen.SetResolution(scrwidth, scrheight, true);
        
        Globals.TestForVR();
        if (Globals.isvr == 1) {
            GameObject.Find("cam").active = false;
            QualitySettings.vSyncCount = 0;
        }
        else {
            GameObject.Find("OVRCameraControllerD").active = false;
            QualitySettings.vSyncCount = 1;
        }
        }
	
	public virtual void Update ()
	{
        waittoload += Time.deltaTime;
        if (waittoload >= 1) {
            
            // The fade-out below lowers alpha on this same frame, so the clip starts once, when
            // the fade begins at full opacity.
            if (inc == 0) { if (GameObject.Find("fade").guiTexture.color.a == 1) { audio.Play(); } }
            if (inc == 0) { if (GameObject.Find("fade").guiTexture.color.a > 0) {
            // Fading out at 2 per second takes about half a second from alpha 1.
            float a = GameObject.Find("fade").guiTexture.color.a - Time.deltaTime * 2;
            Color tmpColor;
            tmpColor = GameObject.Find("fade").guiTexture.color;
            tmpColor.a = a;
            GameObject.Find("fade").guiTexture.color = tmpColor;
            } }

            if (GameObject.Find("fade").guiTexture.color.a <= 0) {
            inc += Time.deltaTime;}

            if (inc >= wait) {
            if (GameObject.Find("fade").guiTexture.color.a < 1) {
            // Fading in at 0.5 per second takes about two seconds.
            float a = GameObject.Find("fade").guiTexture.color.a + Time.deltaTime * 0.5f;
            Color tmpColor;
            tmpColor = GameObject.Find("fade").guiTexture.color;
            tmpColor.a = a;
            GameObject.Find("fade").guiTexture.color = tmpColor;
            } }

            if (inc >= wait) {
            if (GameObject.Find("fade").guiTexture.color.a >= 1) {
            // The load also needs waittoload above 6, so a short wait can't load the level before
            // six seconds have passed.
            if (waittoload > 6) {
                if (Globals.isvr == 1) { Application.LoadLevel (Globals.lvl_attractloopVR); } else { Application.LoadLevel (Globals.lvl_attractloop); }
            
            } } }

            transform.Translate(0, 0, Time.deltaTime * (1f / 4f));
        }
        
	}
	
	public virtual void Main ()
	{
	}
}
