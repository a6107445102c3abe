/*
 * Runs a repeating shot sequence. Each cycle snaps the object pl to a start pose and picks this
 * object's texture from place. Then, for about four seconds, it turns this object and slides pl
 * right before moving on to the next place. go is the phase flag: exactly 1 means set up the next
 * shot, above 1 means the shot is playing, and passing 5 sends it back to 1. When place reaches 8,
 * level 5 is loaded.
 */
using UnityEngine;

public class TrailerScript : MonoBehaviour
{
	public float go;
	public GameObject pl;
	public Texture tex1, tex2, tex3, tex4,tex5,tex6,tex7;
	public int place = 1;
	
	public virtual void Start ()
	{
		go = 1;
		// The first cycle runs with place 0, so pl keeps the start height and no texture is set;
		// shots 1 to 7 follow.
		place = 0;
	}

	public virtual void Update ()
	{
		if (go == 1) 
		{
			float startY = 1.396253f;
			Vector3 startPos = pl.transform.position;
			startPos.y = startY;
			pl.transform.position = startPos;
			if (place == 1) 
			{
				float placeY = 1.20735f;
				Vector3 placePos = pl.transform.position;
				placePos.y = placeY;
				pl.transform.position = placePos;
			}
			if (place == 2) 
			{
				float placeY = 1.021254f;
				Vector3 placePos = pl.transform.position;
				placePos.y = placeY;
				pl.transform.position = placePos;
			}
			if (place == 3) 
			{
				float placeY = 1.033523f;
				Vector3 placePos = pl.transform.position;
				placePos.y = placeY;
				pl.transform.position = placePos;
			}
			int startAngle = 90;
			Vector3 angles = transform.eulerAngles;
			angles.y = startAngle;
			transform.eulerAngles = angles;
			float startX = -3.5f;
			Vector3 startXPos = pl.transform.position;
			startXPos.x = startX;
			pl.transform.position = startXPos;
			if (place == 1) 
			{
				renderer.material.SetTexture("_MainTex",tex1);
			}
			if (place == 2) 
			{
				renderer.material.SetTexture("_MainTex",tex2);
			}
			if (place == 3) 
			{
				renderer.material.SetTexture("_MainTex",tex3);
			}
			if (place == 4) 
			{
				renderer.material.SetTexture("_MainTex",tex4);
			}
			if (place == 5) 
			{
				renderer.material.SetTexture("_MainTex",tex5);
			}
			if (place == 6) 
			{
				renderer.material.SetTexture("_MainTex",tex6);
			}
			if (place == 7) 
			{
				renderer.material.SetTexture("_MainTex",tex7);
			}
			if (place == 8) 
			{
				Application.LoadLevel(5);
			}
			// Lifting go just above 1 makes this setup run once per shot, and lets the playing
			// block below start in the same frame.
			go += 0.01f;
			pl.light.intensity = 0;
			audio.Play();
		}
	
		if (go > 1) 
		{
			go += Time.deltaTime;
			// Fast turn until yaw drops to 30 degrees, then a slow drift, which carries on past 0
			// where the yaw wraps to 359. At 120 degrees per second, going from 90 to 30 takes
			// about half a second.
			if (transform.eulerAngles.y > 30 && transform.eulerAngles.y < 180) 
			{
				transform.Rotate(0, -120 * Time.deltaTime, 0);
				float movedX = pl.transform.position.x + 8 * Time.deltaTime;
				Vector3 movedPos = pl.transform.position;
				movedPos.x = movedX;
				pl.transform.position = movedPos;
				pl.light.intensity = pl.light.intensity + Time.deltaTime * 2;
			}
			if (transform.eulerAngles.y <= 30 || transform.eulerAngles.y >= 180) 
			{
				transform.Rotate(0, -10 * Time.deltaTime, 0);
				float movedX = pl.transform.position.x + 0.5f * Time.deltaTime;
				Vector3 movedPos = pl.transform.position;
				movedPos.x = movedX;
				pl.transform.position = movedPos;
			}
			if (go > 5) 
			{
				// go climbs by frame time from about 1.01, so each shot lasts roughly four seconds
				// before the next setup.
				go = 1;
				place++;
			}
		}
	}
}
