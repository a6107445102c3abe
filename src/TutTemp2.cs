/*
 * Once GameLogic's introloop[0] reaches 3, moves this object in a straight line from hp1 toward
 * hp2, with t rising 0.1 per second, so the trip takes about ten seconds.
 */
using UnityEngine;

public class TutTemp2 : MonoBehaviour
{
	public Transform hp1, hp2, pl;
	public float t;
	public float speed = 1;
	
	public virtual Vector3 Linear (Vector3 Start, Vector3 End, float t)
	{
		return Start + t * (End - Start);
	}

	public virtual void Start ()
	{
		speed = .1f;
	}

	public virtual void Update ()
	{
		if (((GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).introloop[0] >= 3)
		{
			if (t < 1) 
			{
				transform.position = Linear(hp1.position, hp2.position, t);
		
				t += speed * Time.deltaTime;
			}
		}
	}
}
