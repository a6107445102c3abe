/*
 * Each frame adds sin(Time.time) times sindist to the current x and z, so the object drifts
 * diagonally back and forth.
 */
using System;
using UnityEngine;

[Serializable]
public class BubbleLogic : MonoBehaviour
{
	public float sindist;
	public float top;
	public float bot;
	
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		var newX = transform.position.x + Mathf.Sin (Time.time) * sindist;
		var pos = transform.position;
		pos.x = newX;
		transform.position = pos;
		var newZ = transform.position.z + Mathf.Sin (Time.time) * sindist;
		pos = transform.position;
		pos.z = newZ;
		transform.position = pos;
	}

	public virtual void Main ()
	{
	}
}
