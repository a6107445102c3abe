/*
 * At start, sets x scale to y scale times the screen's width-to-height ratio.
 */
using UnityEngine;

public class StretchToScreen : MonoBehaviour
{
	void Start()
	{
		float tmpRatio;

		tmpRatio = (float)Screen.width / (float)Screen.height;

		Vector3 scale = transform.localScale;
		scale.x = transform.localScale.y * tmpRatio;
		transform.localScale = scale;
	}
	
	void Update()
	{
		
	}
}
