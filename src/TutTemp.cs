/*
 * Drives a tutorial screen: right presses slide numbered screen objects in, holding LookBack1
 * scrolls progGrp down, MenuCancel toggles a blinking message, and Fire1 sends this object out or
 * back in. The right press, MenuCancel and Fire1 all share one delay, so any of them blocks the
 * others until it runs out. counter is one blink clock for every blinking text. trans holds the
 * direction: 1 moves this object to x -0.08 then grows it to scale 1.8, 0 shrinks it to 0.4 then
 * moves it to x -1.
 */
using UnityEngine;

public class TutTemp : MonoBehaviour
{
	public float delay;
	public int trans;
	public float speed = 1;
	public int screens;
	public bool msgonn;
	public float counter;

	public virtual void Start ()
	{
		// This replaces any inspector speed; with 3, screens slide at 9 units per second and the
		// in and out moves run at 3.
		speed = 3;
		trans = 1;
	}

	public virtual void Update ()
	{
		
		bool fire = Input.GetButton("Fire1");
		
		if (delay > 0) 
		{
			delay -= Time.deltaTime;
		}
		
		//Screens-----------------------------------------------------------------
		float horizontal = Input.GetAxis("Horizontal");
		if (horizontal == 1 && delay <= 0)
		{
			delay = .5f;
			// screens only counts up, and the slide below runs only for values 1 to 3, so later
			// presses move nothing.
			screens++;
		}
		
		if (screens > 0 && screens < 4)
		{
			// While screen N is right of 0, it and screen N-1 move left together, so screen 1
			// needs an object named screen0 as well; every object here is looked up by name each
			// frame.
			if (GameObject.Find("screen"+screens).transform.position.x > 0)
			{
				float screenX = GameObject.Find("screen"+screens).transform.position.x-Time.deltaTime*speed*3;
				Vector3 screenPos = GameObject.Find("screen"+screens).transform.position;
				screenPos.x = screenX;
				GameObject.Find("screen"+screens).transform.position = screenPos;
				
				float prevScreenX = GameObject.Find("screen"+(screens-1)).transform.position.x-Time.deltaTime*speed*3;
				Vector3 prevScreenPos = GameObject.Find("screen"+(screens-1)).transform.position;
				prevScreenPos.x = prevScreenX;
				GameObject.Find("screen"+(screens-1)).transform.position = prevScreenPos;
			}
			
			// The last step can overshoot below 0; this snaps x to exactly 0, which also ends the
			// slide above.
			if(GameObject.Find("screen"+screens).transform.position.x < 0)
			{
				int zeroX = 0;
				Vector3 clampedPos = GameObject.Find("screen"+screens).transform.position;
				float clampedX;
				clampedPos.x = clampedX = zeroX;
				Vector3 clampedNewPos;
				GameObject.Find("screen"+screens).transform.position = clampedNewPos = clampedPos;
			}
	
		}
		
		//Show Page-----------------------------------------------------------------
		if (Input.GetButton("LookBack1")) 
		{
			// progGrp drops one unit per second of holding, with no limit.
			float groupY = GameObject.Find("progGrp").transform.position.y-Time.deltaTime;
			Vector3 groupPos = GameObject.Find("progGrp").transform.position;
			groupPos.y = groupY;
			GameObject.Find("progGrp").transform.position = groupPos;
		}
		
		//Show Chaos Message--------------------------------------------------------------------
		if (delay <= 0 && Input.GetButton("MenuCancel"))
		{
			// A full second of delay keeps one hold of MenuCancel from toggling the message every
			// frame.
			delay = 1;
			msgonn = !msgonn; //if true, make false, if false, make true
		}
		
		//Text Blinker---------------------------------------------------------------
		counter += Time.deltaTime * 2;
		// counter rises 2 per second and wraps past 1, so each blink cycle is about half a second,
		// hidden for its upper half.
		if (counter > 1) 
		{
			counter = 0;
		}
		
		// With no braces, the if/else below is the body of this null check, so a missing blink
		// object is skipped.
		if (GameObject.Find("cr_txt_blink") != null)
		if (counter > .5f) 
		{
			GameObject.Find("cr_txt_blink").renderer.enabled = false;
		}
		else
		{
			GameObject.Find("cr_txt_blink").renderer.enabled = true;
		}
		
		if (GameObject.Find("cr_txt_blink2") != null)
		if (counter > .5f) 
		{
			GameObject.Find("cr_txt_blink2").renderer.enabled = false;
		}
		else
		{
			GameObject.Find("cr_txt_blink2").renderer.enabled = true;
		}
		
		if (GameObject.Find("cr_txt_blink3") != null)
		if (counter > .5f) 
		{
			GameObject.Find("cr_txt_blink3").renderer.enabled = false;
		}
		else
		{
			GameObject.Find("cr_txt_blink3").renderer.enabled = true;
		}
		
		if (GameObject.Find("cr_txt_blink4") != null)
		if (counter > .5f) 
		{
			GameObject.Find("cr_txt_blink4").renderer.enabled = false;
		}
		else
		{
			GameObject.Find("cr_txt_blink4").renderer.enabled = true;
		}
		
		//Chaos Message Stuff----------------------------------------------------
		if (msgonn && GameObject.Find("msg") != null)
		{
			// Both branches need msg to exist and then look up msgTxt by name; when the toggle is
			// off, both are hidden.
			GameObject.Find("msg").renderer.enabled = true;
			if (counter > .5f) 
			{
				GameObject.Find("msgTxt").renderer.enabled = false;
			}
			else
			{
				GameObject.Find("msgTxt").renderer.enabled = true;
			}
		}
		else if (GameObject.Find("msg") != null)
		{
			GameObject.Find("msg").renderer.enabled = false;
			GameObject.Find("msgTxt").renderer.enabled = false;
		}
		
		//Transition--------------------------------------------------------------
		if (fire && delay <= 0) 
		{
			// Fire1 is read as held, so keeping it down flips the direction every half second.
			delay = .5f;
			if (trans == 0) 
			{
				int backX = 1;
				Vector3 backPos = transform.position;
				backPos.x = backX;
				// Coming out starts from x 1, so the slide covers 1.08 units, about 0.36 seconds
				// at speed 3.
				transform.position = backPos; //set him back in scene
				trans = 1;
			}
			else
			{
				trans = 0;
			}
		}
		
		//When He Comes Out---------------------------------------
		if (trans == 1) 
		{
			if (transform.position.x > -.08f) 
			{
				float movedX = transform.position.x-Time.deltaTime*speed;
				Vector3 movedPos = transform.position;
				movedPos.x = movedX;
				transform.position = movedPos;
			}
			
			if (transform.position.x < -.08f) 
			{
				float clampX = -.08f;
				Vector3 clampPos = transform.position;
				clampPos.x = clampX;
				transform.position = clampPos;
			}
			
			// Growth starts only once x equals -0.08, the value the clamp above writes.
			if (transform.position.x == -.08f) 
			{
				// Only the x scale is tested, and all three axes grow at the same rate; going from
				// 0.4 to 1.8 takes about 0.47 seconds at speed 3.
				if (transform.localScale.x < 1.8f) 
				{
					float grownX = transform.localScale.x + Time.deltaTime * speed;
					
					Vector3 scaleX = transform.localScale;
					
					scaleX.x = grownX;
					
					transform.localScale = scaleX;
					
					
					float grownY = transform.localScale.y + Time.deltaTime * speed;
					
					Vector3 scaleY = transform.localScale;
					
					
					scaleY.y = grownY;
					
					transform.localScale = scaleY;
					
					
					float grownZ = transform.localScale.z + Time.deltaTime * speed;
					
					Vector3 scaleZ = transform.localScale;
					
					scaleZ.z = grownZ;
					
					transform.localScale = scaleZ;
				}
				
				// The last growth step can overshoot, so all three axes are set back to 1.8.
				if (transform.localScale.x > 1.8f) 
				{
					float maxX = 1.8f;
					
					Vector3 scaleX = transform.localScale;
					
					scaleX.x = maxX;
					
					transform.localScale = scaleX;
					
					
					float maxY = 1.8f;
					
					Vector3 scaleY = transform.localScale;
					
					scaleY.y = maxY;
					
					transform.localScale = scaleY;
					
					
					float maxZ = 1.8f;
					
					Vector3 scaleZ = transform.localScale;
					
					scaleZ.z = maxZ;
					
					transform.localScale = scaleZ;
				}
			}
		}
			
		//When He Goes In...------------------------------------------
		if (trans == 0) 
		{
			if (transform.localScale.x > .4f) 
			{
				float shrunkX = transform.localScale.x - Time.deltaTime * speed;
				
				Vector3 scaleX = transform.localScale;
				
				scaleX.x = shrunkX;
				
				transform.localScale = scaleX;
				
				
				float shrunkY = transform.localScale.y - Time.deltaTime * speed;
				
				Vector3 scaleY = transform.localScale;
				
				scaleY.y = shrunkY;
				
				transform.localScale = scaleY;
				
				
				float shrunkZ = transform.localScale.z - Time.deltaTime * speed;
				
				Vector3 scaleZ = transform.localScale;
				
				scaleZ.z = shrunkZ;
				
				transform.localScale = scaleZ;
			}
			
			if (transform.localScale.x < .4f) 
			{
				float minX = .4f;
				
				Vector3 scaleX = transform.localScale;
				
				scaleX.x = minX;
				
				transform.localScale = scaleX;
				
				
				float minY = .4f;
				
				Vector3 scaleY = transform.localScale;
				
				scaleY.y = minY;
				
				transform.localScale = scaleY;
				
				
				float minZ = .4f;
				
				Vector3 scaleZ = transform.localScale;
				
				scaleZ.z = minZ;
				
				transform.localScale = scaleZ;
			}
			
			// The object moves off only once the x scale sits at exactly 0.4, which the clamp
			// above sets, so shrinking finishes before it moves.
			if (transform.localScale.x == .4f) 
			{
				if (transform.position.x > -1) 
				{
					float movedX = transform.position.x - Time.deltaTime * speed;
					
					Vector3 movedPos = transform.position;
					
					movedPos.x = movedX;
					
					transform.position = movedPos;
				}
				
				// x -1 is the resting place when hidden; any overshoot is snapped back to it.
				if (transform.position.x < -1) 
				{
					int hiddenX = -1;
					
					Vector3 hiddenPos = transform.position;
					
					hiddenPos.x = hiddenX;
					
					transform.position = hiddenPos;
				}
			}
		}
	}
}
