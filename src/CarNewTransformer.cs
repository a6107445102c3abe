using UnityEngine;

/// <summary>
/// The car's transformation: when activate turns 1, the car plays its transform animation once.
/// </summary>
[System.Serializable]
public class CarNewTransformer : MonoBehaviour
{
	public int activate;
	public string clip = "transform";
	private int played;

	public virtual void Update ()
	{
		if (activate == 1 && played == 0) {
			played = 1;
			animation.Play (clip);
		}
	}
}
