/*
 * Drops a GUI texture downward from a random screen spot, fades it out after begintofade seconds,
 * and respawns it once it is fully transparent.
 */
using UnityEngine;

[System.Serializable]
public class raindropscript : MonoBehaviour {
	
	public float speed = 0.1f;
	public float begintofade = 1;
	public float cnt = 0;
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
		// cnt at 0 marks a fresh drop, on the first frame and on each frame after a fade resets
		// it: alpha goes to 0.5 and x and y are picked anew within 0.1 to 0.9.
		if (cnt == 0) {
			Color startColor = guiTexture.color;
			startColor.a = 0.5f;
			guiTexture.color = startColor;
			Vector3 startPos = transform.position;
			startPos.x = Random.Range (0.1f, 0.9f);
			transform.position = startPos;
			startPos = transform.position;
			startPos.y = Random.Range (0.1f, 0.9f);
			transform.position = startPos;
		}
		
		float y = transform.position.y - speed * Time.deltaTime;
		Vector3 position = transform.position;
		position.y = y;
		transform.position = position;
		
		cnt = cnt + Time.deltaTime;
		if (cnt >= begintofade) {
			Color fadeColor = guiTexture.color;
			fadeColor.a = guiTexture.color.a - Time.deltaTime;
			guiTexture.color = fadeColor;
		}
		
		if (guiTexture.color.a <= 0)
			cnt = 0;
	}
}
