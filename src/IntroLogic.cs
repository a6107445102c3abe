using UnityEngine;

/// <summary>
/// The intro that the touch instructions sit in: once delay has run out, page moves on one step
/// every shuffleR seconds. InstructionLogic rewinds it when its pages wrap.
/// </summary>
[System.Serializable]
public class IntroLogic : MonoBehaviour
{
	public float shuffleR = 0.25f;
	public float delay;
	public int page;
	private float wait;

	public virtual void Update ()
	{
		if (delay > 0) {
			delay -= Time.deltaTime;
			return;
		}
		wait += Time.deltaTime;
		if (wait >= shuffleR) {
			wait = 0;
			page++;
		}
	}
}
