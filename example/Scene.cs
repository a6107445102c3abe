using UnityEngine;

/// <summary>
/// What the level builders make their objects from: plain objects and blank, named art (a
/// texture, a clip with a length, a movie), since the engine's scenes and art are not here.
/// </summary>
static class Scene
{
	public static GameObject Obj (string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	public static T Add<T> (this GameObject go) where T : Component, new()
	{
		return go.AddComponent<T> ();
	}

	/// <summary>An object drawn with a material: a quad, a model, a backdrop.</summary>
	public static GameObject Quad (string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Obj (name, parent, x, y, z);
		go.Add<Renderer> ();
		return go;
	}

	/// <summary>A text drawn in the world.</summary>
	public static TextMesh Text (string name, string text = "", Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = Quad (name, parent, x, y, z);
		TextMesh mesh = go.Add<TextMesh> ();
		mesh.text = text;
		return mesh;
	}

	/// <summary>A texture drawn flat on the screen.</summary>
	public static GUITexture GuiTex (string name, float alpha = 1, Texture texture = null)
	{
		GUITexture gui = Obj (name).Add<GUITexture> ();
		gui.color = new Color (0.5f, 0.5f, 0.5f, alpha);
		gui.texture = texture ?? Tex (name);
		return gui;
	}

	/// <summary>A text drawn flat on the screen.</summary>
	public static GUIText GuiText (string name, string text = "", bool enabled = true)
	{
		GUIText gui = Obj (name).Add<GUIText> ();
		gui.text = text;
		gui.enabled = enabled;
		return gui;
	}

	/// <summary>An object that plays a sound of the given length.</summary>
	public static AudioSource Sound (string name, float length = 1, Transform parent = null)
	{
		return SoundOn (Obj (name, parent), length);
	}

	public static AudioSource SoundOn (GameObject go, float length = 1)
	{
		AudioSource source = go.Add<AudioSource> ();
		source.clip = Clip (go.name, length);
		return source;
	}

	/// <summary>Named animation clips, each with its length in seconds.</summary>
	public static Animation Anim (GameObject go, params (string name, float length) [] clips)
	{
		Animation animation = go.Add<Animation> ();
		foreach ((string name, float length) in clips)
			animation.clips [name] = new AnimationClip { name = name, length = length };
		return animation;
	}

	public static Texture Tex (string name)
	{
		return new Texture { name = name };
	}

	public static AudioClip Clip (string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	public static MovieTexture Movie (string name)
	{
		return new MovieTexture { name = name };
	}
}
