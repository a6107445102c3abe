// Stand-in for the Unity engine (Unity itself is not rebuilt): objects, components and the scene
// they live in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string ownName;

		public virtual string name {
			get { return ownName; }
			set { ownName = value; }
		}

		/// <summary>Set once Destroy has taken effect at the end of its frame.</summary>
		internal bool destroyed;

		/// <summary>Takes effect at the end of the frame: code after it still finds the object.</summary>
		public static void Destroy (Object target)
		{
			if (target != null) PlayerLoop.destroyQueue.Add (target);
		}

		/// <summary>Keeps a game object (with its children) when the next level loads.</summary>
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		/// <summary>Every component of this type on an active object, as an array of that type.</summary>
		public static Object [] FindObjectsOfType (Type type)
		{
			List<Component> found = GameObject.scene.Where (g => g.activeInHierarchy)
				.SelectMany (g => g.components).Where (type.IsInstanceOfType).ToList ();
			Array result = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue (found [i], i);
			return (Object [])result;
		}
	}

	public class GameObject : Object
	{
		/// <summary>Every object of the loaded level, in the order they were made.</summary>
		internal static readonly List<GameObject> scene = new List<GameObject> ();

		internal readonly List<Component> components = new List<Component> ();
		internal bool keepOnLoad;
		bool selfActive = true;

		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			scene.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>Unity's old flag: the object's own active state.</summary>
		public bool active {
			get { return selfActive; }
			set { selfActive = value; }
		}

		public bool activeInHierarchy {
			get { return selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>The first active object with this name.</summary>
		public static GameObject Find (string name)
		{
			return scene.FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject [] FindGameObjectsWithTag (string tag)
		{
			return scene.Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : class
		{
			return GetComponent (typeof(T)) as T;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Light light { get { return GetComponent<Light> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform { get { return gameObject.transform; } }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Light light { get { return gameObject.light; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Animation animation { get { return gameObject.animation; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Set once the player loop has called Start.</summary>
		internal bool started;
	}
}
