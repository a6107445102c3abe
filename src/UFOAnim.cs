using UnityEngine;

public class UFOAnim : MonoBehaviour
{
	public int speed = 30;
	public Vector3 direction = new Vector3(0,1,0);
	public float offset;
	public float moveDist = 1;
	public Quaternion started;
	public float cnt;

	public virtual void Start ()
	{
		started = transform.rotation;
	}

	public virtual void Update ()
	{
		// At speed 30 a full 360 takes 12 seconds. Then the rotation resets to the starting pose
		// to stop drift from accumulating.
		float step = Time.deltaTime * speed;
	
	
		cnt += step;
		if (cnt >= 360) 
		{
			cnt = 0;
			transform.rotation = started;
		}
		
		transform.Rotate(direction.x * step, direction.y * step, direction.z * step);
		// The sine is a vertical speed scaled by the frame time, so the height bobs by half of
		// moveDist either way at any frame rate.
		float bobY = transform.position.y + Mathf.Sin(Time.time + offset) * .5f * moveDist * Time.deltaTime;
		
		
		Vector3 pos = transform.position;
		pos.y = bobY;
		transform.position = pos;
	}
}
