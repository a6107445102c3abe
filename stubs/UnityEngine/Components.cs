// Stand-in for the Unity engine (Unity itself is not rebuilt): the built-in components and assets.
// Nothing is drawn or heard: art is a named placeholder, and a sound or animation only lasts its
// clip's length.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
	}

	public class Texture : Object
	{
	}

	public class MovieTexture : Texture
	{
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds the clip lasts.</summary>
		public float length;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2> ();
		public readonly Dictionary<string, float> floats = new Dictionary<string, float> ();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public Shader shader;

		public Texture mainTexture {
			get { return GetTexture ("_MainTex"); }
			set { SetTexture ("_MainTex", value); }
		}

		public Vector2 mainTextureOffset {
			get { return GetTextureOffset ("_MainTex"); }
			set { SetTextureOffset ("_MainTex", value); }
		}

		public void SetTexture (string property, Texture texture) { textures [property] = texture; }
		public Texture GetTexture (string property) { return textures.GetValueOrDefault (property); }
		public void SetTextureOffset (string property, Vector2 offset) { offsets [property] = offset; }
		public Vector2 GetTextureOffset (string property) { return offsets.GetValueOrDefault (property); }
		public void SetTextureScale (string property, Vector2 scale) { scales [property] = scale; }
		public void SetFloat (string property, float value) { floats [property] = value; }
		public void SetColor (string property, Color value) { colors [property] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material [] materials = { new Material () };

		public Material material {
			get { return materials [0]; }
			set { materials [0] = value; }
		}

		/// <summary>A box of the object's scale round its position.</summary>
		public Bounds bounds {
			get { return new Bounds (transform.position, Collider.Abs (transform.lossyScale)); }
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		public bool loop;
		public int priority = 128;
		float startedAt = -1;

		public void Play ()
		{
			startedAt = PlayerLoop.unscaledTime;
		}

		public void Stop ()
		{
			startedAt = -1;
		}

		/// <summary>From Play for the clip's length (for ever when looping), on unscaled time.</summary>
		public bool isPlaying {
			get { return startedAt >= 0 && clip != null && (loop || PlayerLoop.unscaledTime - startedAt < clip.length); }
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;
		public float [] layerCullDistances = new float [32];

		/// <summary>An orthographic view: the ray leaves the camera's plane where the screen point lies.</summary>
		public Ray ScreenPointToRay (Vector3 point)
		{
			float aspect = (float)Screen.width / Screen.height;
			float x = (point.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect;
			float y = (point.y / Screen.height - 0.5f) * 2 * orthographicSize;
			return new Ray (transform.position + transform.right * x + transform.up * y, transform.forward);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		string shown = "";

		/// <summary>Set to null it holds "", as Unity's does.</summary>
		public string text {
			get { return shown; }
			set { shown = value ?? ""; }
		}

		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class AnimationClip : Object
	{
		/// <summary>Seconds the clip lasts.</summary>
		public float length;
	}

	/// <summary>Named clips; one plays at a time, for its length.</summary>
	public class Animation : Behaviour
	{
		public readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip> ();
		public string playing;
		float startedAt;

		public bool Play (string name)
		{
			if (!clips.ContainsKey (name)) return false;
			playing = name;
			startedAt = Time.time;
			return true;
		}

		public bool Play ()
		{
			foreach (string name in clips.Keys) return Play (name);
			return false;
		}

		public void CrossFade (string name)
		{
			Play (name);
		}

		public void CrossFade (string name, float fadeLength)
		{
			Play (name);
		}

		public bool IsPlaying (string name)
		{
			return playing == name && Time.time - startedAt < clips [name].length;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	/// <summary>A box round the object; triggers and collisions are sent where two boxes overlap.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>The world box that holds the turned, scaled box.</summary>
		public Bounds bounds {
			get {
				Vector3 half = Abs (Vector3.Scale (transform.lossyScale, size)) / 2;
				Quaternion r = transform.rotation;
				Vector3 extent = Vector3.zero;
				for (int axis = 0; axis < 3; axis++) {
					Vector3 edge = Vector3.zero;
					edge [axis] = half [axis];
					extent += Abs (r * edge);
				}
				return new Bounds (transform.TransformPoint (center), extent * 2);
			}
		}

		internal static Vector3 Abs (Vector3 v)
		{
			return new Vector3 (Mathf.Abs (v.x), Mathf.Abs (v.y), Mathf.Abs (v.z));
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public ContactPoint [] contacts;
		public Collider collider { get { return contacts [0].otherCollider; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
