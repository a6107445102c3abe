/*
 * Advances the "_timer" float on this object's material in steps and wraps it to 0 once it passes
 * 1.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
public class LavaScript : MonoBehaviour
{
	public float speed = 1f;

	public float offsetX;

	public float stutter;

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
        stutter += Time.deltaTime;
        // 3/75 is 0.04 s, so at speed 1 each step adds about 0.04 * 3 = 0.12.
        if (stutter > (3 / 75f))
        {
            offsetX += stutter * (speed * 3);
            stutter = 0;
        }
   
        if (offsetX > 1f) {
            offsetX = 0f;
        }
        
        renderer.material.SetFloat("_timer", offsetX);
	}
	
	public virtual void Main ()
	{
	}
}
