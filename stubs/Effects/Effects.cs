// Stand-ins for render effects (rendering is not rebuilt): settings only.
using UnityEngine;

/// <summary>Unity's depth-of-field image effect: the focus distance the scripts set.</summary>
public class DepthOfField34 : MonoBehaviour
{
	public float focalPoint = 1;
}

/// <summary>The game's radial blur on a camera.</summary>
public class rdlblur2 : MonoBehaviour
{
	public float blurStrength;
	public float blurWidth;
	public float maskBottom;
}
