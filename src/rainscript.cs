/*
 * Keeps the object on thecamera0's position, copied in LateUpdate after the cameras move.
 */
using UnityEngine;

[System.Serializable]
public class rainscript : MonoBehaviour 
{
	public virtual void Start()
	{
	}
	
	public virtual void LateUpdate() 
	{
		transform.position = GameObject.Find("thecamera0").transform.position;
	}
}
