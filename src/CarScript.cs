/*
 * Animates one car's height and rotation through two timed states, a shake and a crash, each kept
 * in a float timer. A timer equal to exactly 1 triggers that state's start-up work. Update then
 * advances the timer by frame time, and at the state's end resets it to 0, the rest height
 * recorded in Start and a local rotation of 0,180,0. Touching another object whose name starts
 * with car4 publishes both player ids and a random direction through Globals.
 */
using UnityEngine;

[System.Serializable]
public class CarScript : MonoBehaviour
{
	public int playerid = 0;

	public float iscrashing = 0;

	public float isshaking = 0;

	public float oldpos = 0;
	public Quaternion oldrot;
	public Quaternion oldrot2;

	public int crashdir = 0;

	public GameObject smoke;
	public GameObject sparks;

	public float shakeamount = 0.1f;

	public float waitonreentry = 0;
	

	public void Start ()
	{
		oldpos = transform.localPosition.y;
	}

	public void Update ()
	{
		if (waitonreentry > 0)
		{
			waitonreentry -= Time.deltaTime;
		}

		// drops off
		if (playerid <= Globals.players)
		{
			// While this player's finalpos entry is nonzero, every animation below stops,
			// including the height clamp; the check is skipped when playerid exceeds
			// Globals.players.
			if (((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).finalpos[playerid] != 0)
				return;
		}
		
		if (iscrashing == 0 && isshaking == 0)
		{
			// At rest the car may rise above the recorded height but never sinks below it.
			if (transform.localPosition.y < oldpos)
			{
				SetLocalPositionY(oldpos);
			}
		}
		
		// shake
		if (isshaking == 1)
		{
			// Runs only on the first shake frame, because the timer is pushed past 1 further down.
			oldrot2 = transform.localRotation;
			sparks.particleSystem.Play();
		}

		if (isshaking >= 1)
		{
			float speed = 1;
			if (Time.timeScale > 0)
			{
				// Time.time is scaled, so the frequency is divided by timeScale to keep real-time
				// speed: at timeScale 0.5 the sine runs at 120 instead of 60.
				speed = 1/Time.timeScale;
			}

			SetLocalPositionY(oldpos + Mathf.Sin(Time.time*(60*speed))*shakeamount);
			// Negative sine halves are clipped, so the car only hops upward, by at most
			// shakeamount.
			if (transform.localPosition.y < oldpos)
			{
				SetLocalPositionY(oldpos);
			}
			if (crashdir == 1)
			{
				transform.Rotate(Mathf.Sin(Time.time*(60*speed)), 0, 0);
			}
			isshaking += Time.deltaTime;
		}
		// revert
		if (isshaking >= 1.5f)
		{
			isshaking = 0;
			SetLocalPositionY(oldpos);
			SetLocalEulerAngle(0, 0);
			SetLocalEulerAngle(1, 180);
			SetLocalEulerAngle(2, 0);
			sparks.particleSystem.Stop();
		}
		
		// crash
		if (iscrashing == 1)
		{
			oldrot = transform.localRotation;
			smoke.particleSystem.Play();
			sparks.particleSystem.Play();
			((DriverAnimLogic)GameObject.Find("driver"+playerid).GetComponent(typeof(DriverAnimLogic))).playfall = 1;
		}

		// Rising phase: spins at 720 degrees per second about Y when crashdir is 1, otherwise
		// about X, and climbs 2 units per second, about 1 unit in total.
		if ((iscrashing >= 1) && (iscrashing <= 1.5f))
		{
			if (crashdir == 1)
				transform.Rotate(0, -(Time.deltaTime * (60*12)), 0);
			else
				transform.Rotate(-(Time.deltaTime * (60*12)), 0, 0);
			SetLocalPositionY(transform.localPosition.y + (Time.deltaTime*2));
			iscrashing += Time.deltaTime;
		}

		// Falling phase, from 1.5 to 2.5: half the spin rate, sinking 1 unit per second back
		// toward the start.
		if (iscrashing > 1.5f)
		{
			((DriverAnimLogic)GameObject.Find("driver"+playerid).GetComponent(typeof(DriverAnimLogic))).playfall = 0;
			iscrashing += Time.deltaTime;
			SetLocalPositionY(transform.localPosition.y - (Time.deltaTime*1));
			if (crashdir == 1)
				transform.Rotate(0, -(Time.deltaTime * (60*6)), 0);
			else
				transform.Rotate(-(Time.deltaTime * (60*6)), 0, 0);
			// Adds 2 to GameLogic's h on every falling frame while its i equals this playerid, so
			// the total depends on frame rate.
			if (((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).i == playerid)
				((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).h = ((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).h + 2;
		}
		if (iscrashing >= 2.5f)
		{
			((DriverAnimLogic)GameObject.Find("driver"+playerid).GetComponent(typeof(DriverAnimLogic))).playfall = 0;
			SetLocalPositionY(oldpos);
			SetLocalEulerAngle(0, 0);
			SetLocalEulerAngle(1, 180);
			SetLocalEulerAngle(2, 0);
			iscrashing = 0;
			sparks.particleSystem.Stop();
			if (playerid <= Globals.players)
			{
				((UI_CorruptionScript)GameObject.Find("smashbackplate"+playerid).GetComponent(typeof(UI_CorruptionScript))).trans = 2;
				((TextMesh)GameObject.Find("smashtext"+playerid).GetComponent(typeof(TextMesh))).text = "";
			}
		}
	}

	/// <summary>
	/// Transform.localPosition returns a copy, so the edited vector must be assigned back.
	/// </summary>
	private void SetLocalPositionY (float y)
	{
		Vector3 pos = transform.localPosition;
		pos.y = y;
		transform.localPosition = pos;
	}

	private void SetLocalEulerAngle (int axis, float angle)
	{
		Vector3 angles = transform.localEulerAngles;
		// Axis 0, 1 and 2 index x, y and z.
		angles[axis] = angle;
		transform.localEulerAngles = angles;
	}
	
	public void OnCollisionStay (Collision collision)
	{
		// Only the first contact is examined. Both cars receive the event, and it repeats on every
		// frame they touch.
		ContactPoint contact = collision.contacts[0];
		if (contact.otherCollider.gameObject.name.StartsWith("car4"))
		{
			Globals.collisionmsgA = playerid;
			Globals.collisionmsgB = ((CarScript)contact.otherCollider.gameObject.GetComponent(typeof(CarScript))).playerid;
			// The integer Range gives 0 or 1, and 0 becomes 2, so the direction is always 1 or 2.
			Globals.collisionmsgDIR = Mathf.RoundToInt(Random.Range(0, 2));
			if (Globals.collisionmsgDIR == 0)
				Globals.collisionmsgDIR = 2;
		}
	}
}
