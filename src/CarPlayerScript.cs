/*
 * Only stores car, wheel, light, colour and biker references; Main is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class CarPlayerScript : MonoBehaviour
{
	public GameObject car;
	public GameObject wheel1;
	public GameObject wheel2;
	public Light lights;
	public Color mycol;
	public GameObject biker;
	
	public virtual void Main ()
	{
	}
}
