/*
 * Feeds the material's _Timer shader value with a slowly rising timer that resets periodically.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimTimer : MonoBehaviour
{
	public float upper;
	public float timer;
	public float damp;
	
	public AnimTimer ()
	{
		damp = 0.1f;
	}

	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		timer += Time.deltaTime * damp;
		// With damp 0.1 and upper 1, the timer resets roughly every ten seconds.
		if (timer > upper) {
			timer = 0;
		}
		renderer.material.SetFloat ("_Timer", timer);
	}

	public virtual void Main ()
	{
	}
}
