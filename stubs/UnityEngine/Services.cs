// Stand-in for the Unity engine (Unity itself is not rebuilt): its static services. Input is what
// the host says is held, pushed or typed; PlayerPrefs are strings kept in a file the host names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's time times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>Scaled seconds since the player started.</summary>
		public static float time { get; internal set; }

		public static float timeScale = 1;
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>Buttons and keys the host holds down, by name.</summary>
		public static readonly HashSet<string> held = new HashSet<string> ();

		/// <summary>Axis values the host pushes, by name; an axis not set reads 0.</summary>
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>Touches on the screen this frame.</summary>
		public static readonly List<Touch> touches = new List<Touch> ();

		/// <summary>The names of connected joysticks.</summary>
		public static string [] joystickNames = new string [0];

		public static Vector3 mousePosition;

		/// <summary>Text typed this frame.</summary>
		public static string inputString = "";

		public static bool GetButton (string name) { return held.Contains (name); }
		public static bool GetKey (string name) { return held.Contains (name); }
		public static float GetAxis (string name) { return axes.GetValueOrDefault (name); }
		public static float GetAxisRaw (string name) { return axes.GetValueOrDefault (name); }
		public static bool anyKey { get { return held.Count > 0 || inputString.Length > 0; } }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches [index]; }
		public static string [] GetJoystickNames () { return joystickNames; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		static string file;

		/// <summary>The file the keys are kept in (null: in memory only); what it holds is loaded.</summary>
		public static string path {
			get { return file; }
			set {
				file = value;
				values.Clear ();
				if (file != null && File.Exists (file))
					foreach (string line in File.ReadAllLines (file)) {
						int tab = line.IndexOf ('\t');
						if (tab > 0) values [line.Substring (0, tab)] = Unescape (line.Substring (tab + 1));
					}
			}
		}

		public static string GetString (string key, string defaultValue)
		{
			return values.TryGetValue (key, out string value) ? value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Save ();
		}

		static void Save ()
		{
			if (file != null) File.WriteAllLines (file, values.Select (kv => kv.Key + "\t" + kv.Value.Replace ("\\", "\\\\").Replace ("\n", "\\n")));
		}

		static string Unescape (string text)
		{
			return text.Replace ("\\\\", "\u0001").Replace ("\\n", "\n").Replace ("\u0001", "\\");
		}
	}

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (int level)
		{
			PlayerLoop.pendingLevel = level.ToString ();
		}

		public static void LoadLevel (string name)
		{
			PlayerLoop.pendingLevel = name;
		}

		public static void Quit ()
		{
			PlayerLoop.quit = true;
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static bool fullScreen;
		public static int sleepTimeout = SleepTimeout.SystemSetting;

		public static Resolution [] resolutions = {
			new Resolution { width = 1024, height = 768 },
			new Resolution { width = 1280, height = 720 },
			new Resolution { width = 1920, height = 1080 }
		};

		public static void SetResolution (int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}
}
