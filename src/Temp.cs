/*
 * Plays a four-shot camera sequence. In each shot the camera moves from a campos marker ending in
 * a to one ending in b over shotlength seconds, while the caption and depth-of-field focus change.
 * t runs from 0 to 1 within a shot and resets, while remit counts total seconds and times the
 * title fade, the car's activation and the closing white fade.
 */
using UnityEngine;

public class Temp : MonoBehaviour
{
	public Transform cam;
	public GameObject car;
	public GameObject fade;
	public Camera camerastats;
	public int shot;
	public float remit;
	public float t;
	public float shotlength;
	public GUITexture txt;
	public Texture txt1;
	public Texture txt2;
	public Texture txt3;
	public GUITexture title;
	public GUITexture whitefade;

	void Start()
	{
		t = 0;
		shotlength = 10;
		shot = 1;

		Color fadeColor = fade.guiTexture.color;
		fadeColor.a = 1;
		fade.guiTexture.color = fadeColor;
	}
	
	
    /// <summary>
    /// A t of 0 gives Start, 1 gives End, and 0.5 gives the midpoint.
    /// </summary>
    public Vector3 Linear (Vector3 Start, Vector3 End, float t) {
    return Start + t * (End - Start);
    }
	
	void Update()
	{
		if (shot == 1)
		{
			camerastats.GetComponent<DepthOfField34>().focalPoint = .5f;
		}
		if (shot == 2)
		{
			camerastats.GetComponent<DepthOfField34>().focalPoint = .5f;
		}
		if (shot == 3)
		{
			camerastats.GetComponent<DepthOfField34>().focalPoint = .5f;
		}
		if (shot == 4)
		{
			camerastats.GetComponent<DepthOfField34>().focalPoint = 2;
		}
		
		// t resets every shot, so this check runs early in each shot, but it has no effect once
		// alpha reaches 0.
		if (t < .25f)
		{
			if (fade.guiTexture.color.a > 0)
			{
				Color fadeColor = fade.guiTexture.color;
				fadeColor.a = fade.guiTexture.color.a - Time.deltaTime;
				fade.guiTexture.color = fadeColor;
			}
		}
		if (t > .7f)
		{
			if (title.color.a > 0)
			{
				if (remit < 4*shotlength)
				{
				Color titleColor = title.color;
				titleColor.a = title.color.a - Time.deltaTime;
				title.color = titleColor;
				}
			}
		}
		
		remit += Time.deltaTime;
		
		// The camera moves only for four shots (4 × 10 = 40 s at the shotlength set in Start),
		// then holds its last pose.
		if (remit < 4*shotlength)
		{
	    	cam.rotation = GameObject.Find("campos" + shot + "a").transform.rotation;

		cam.position = Linear(GameObject.Find("campos" + shot + "a").transform.position, GameObject.Find("campos" + shot + "b").transform.position, t);
		}
		
		// With shotlength 10, a 0.02 s frame adds 0.002, so a shot lasts 10 s.
		t += Time.deltaTime/shotlength;
		
		if (t >= 1)
		{
			t = 0;
			shot += 1;
			if (shot == 1)
			{
				txt.texture = txt1;
		
			}
			if (shot == 2)
			{
				txt.texture = txt2;
		
			}
			if (shot == 3)
			{
				txt.texture = txt3;
		
			}
			// Entering shot 4 hides the caption and shows the title at full alpha, which the t >
			// 0.7 check then fades.
			if (shot == 4)
			{
				Color txtColor = txt.color;
				txtColor.a = 0;
				txt.color = txtColor;
				Color titleColor = title.color;
				titleColor.a = 1;
				title.color = titleColor;
			}
				
		}
		
		
		// At 42.5 s the car's activate flag is set; it is written only while still 0.
		if (remit > 4.25f*shotlength)
		{
			if (car.GetComponent<CarNewTransformer>().activate == 0)
			{
				car.GetComponent<CarNewTransformer>().activate = 1;
			}
		}
		
		// From 47.5 s the white overlay fades in over about one second.
		if (remit > 4.75f*shotlength)
		{
			if (whitefade.color.a < 1)
			{
				Color whiteColor = whitefade.color;
				whiteColor.a = whitefade.color.a + Time.deltaTime;
				whitefade.color = whiteColor;
			}
		}
	}
	
	
}
