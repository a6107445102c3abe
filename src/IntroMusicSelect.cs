/*
 * Sets the clip on this object's AudioSource from the mode string in Globals.mode when the scene
 * starts, then plays it.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class IntroMusicSelect : MonoBehaviour
{
    public AudioClip racemusic;
    public AudioClip timemusic;
    public AudioClip elimmusic;
    public AudioClip survivalmusic;
    public AudioClip marathonmusic;

	public virtual void Start ()
	{
        if (Globals.mode == "race") {
            audio.clip = racemusic;
        }
        if (Globals.mode == "time") {
            audio.clip = timemusic;
        }
        if (Globals.mode == "elim") {
            audio.clip = elimmusic;
        }
        if (Globals.mode == "survival") {
            audio.clip = survivalmusic;
        }
        if (Globals.mode == "marathon") {
            audio.clip = marathonmusic;
        }
        // When no mode matches, this plays whatever clip the AudioSource already had.
        audio.Play();
	}
	
	public virtual void Main ()
	{
	}
}
