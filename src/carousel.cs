/*
 * Slides the object left along x in steps of about 30 every wait seconds, snapping x to a step
 * between 0 and -90.
 */
using UnityEngine;

[System.Serializable]
public class carousel : MonoBehaviour {
	
	public float wait = 3;
	public float speed = 1;
	public float cnt = 0;
	public float tans = 30;
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		cnt = cnt + Time.deltaTime;
		
		Vector3 position = transform.position;
		position.x = tans;
		transform.position = position;
		
		if (cnt > wait)
			tans -= Time.deltaTime * 120;
		
		// After 0.25 s at 120 units per second, tans has moved about 30, so it is rounded up to
		// the next multiple of 30: -31 becomes -30. At -90, a slide to about -120 snaps straight
		// back to -90.
		if (cnt > wait + 0.25f) {
			cnt = 0;
			if (tans < -90)
				tans = -90;
			else
			if (tans < -60)
				tans = -60;
			else
			if (tans < -30)
				tans = -30;
			else
			if (tans < 0)
				tans = 0;
		}
	}
}
