/*
 * Moves an object along local z or y at speed and jumps it back to its start coordinate once it
 * passes limit, looping forever. dir 0 runs down z, dir 1 runs up z and dir 2 runs up y.
 */
using UnityEngine;

[System.Serializable]
public class trafficScript : MonoBehaviour {
	
	public float speed = 10;
	public float limit = -18;
	
	public float start = 0;
	
	public int dir = 0;
	
	public float offset = 0;
	
	public virtual void  Start (){
		start = (dir == 2) ? transform.localPosition.y : transform.localPosition.z;
		// Integer Random.Range excludes its maximum, so each object waits 0, 1 or 2 seconds before
		// it starts moving, which staggers the traffic.
		offset = Random.Range (0, 3);
	}
	
	public virtual void  Update (){
		if (offset <= 0) {
			if (dir == 0) {
				Vector3 pos = transform.localPosition;
				pos.z = transform.localPosition.z - speed * Time.deltaTime;
				transform.localPosition = pos;
			}
			// For dir 0 with limit -18, an object that starts at z 10 runs down to just below -18
			// and then reappears at 10.
			if ((dir == 0) && (transform.localPosition.z < limit)) {
				Vector3 pos = transform.localPosition;
				pos.z = start;
				transform.localPosition = pos;
			}
			if (dir == 1) {
				Vector3 pos = transform.localPosition;
				pos.z = transform.localPosition.z + speed * Time.deltaTime;
				transform.localPosition = pos;
			}
			if ((dir == 1) && (transform.localPosition.z > limit)) {
				Vector3 pos = transform.localPosition;
				pos.z = start;
				transform.localPosition = pos;
			}
			if (dir == 2) {
				Vector3 pos = transform.localPosition;
				pos.y = transform.localPosition.y + speed * Time.deltaTime;
				transform.localPosition = pos;
			}
			// Resets y to start, which for dir 2 was taken from y.
			if ((dir == 2) && (transform.localPosition.y > limit)) {
				Vector3 pos = transform.localPosition;
				pos.y = start;
				transform.localPosition = pos;
			}
		} else
			offset -= Time.deltaTime;
	}
}
