/*
 * Scrolls the material's texture sideways in steps. The offset moves only after more than 0.04
 * seconds have built up.
 */
using UnityEngine;

public class ScrollFast : MonoBehaviour
{
	public float speed = 1;
	public float offsetX;
	public float stutter;

	void Start () {

	}

	void Update()
	{
		stutter += Time.deltaTime;

		if (stutter > 0.04f)
		{
			// The step is the built-up time times 3 times speed: at speed 1, 0.05 s moves the
			// offset by 0.15.
			offsetX += (stutter *(speed*3));
			stutter = 0;
		}
		float offsetY = 0;
		if (offsetX > 1){
			offsetX = 0;
		}
		renderer.material.mainTextureOffset = (new Vector2(offsetX, offsetY));
	}
}
