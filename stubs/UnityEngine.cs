// A plain stand-in for the Unity (4.x) engine, which is not rebuilt: only the members that
// src/Menu.cs calls, plus what example/ needs to drive them. What the renderer, audio, level
// loader, browser and activity indicator would do is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}
	public class GUISkin {}
	public enum KeyCode { Escape }
	public enum RuntimePlatform { Android, WindowsEditor }
	public enum AndroidActivityIndicatorStyle { Large }

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) {}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState (), hover = new GUIStyleState (), active = new GUIStyleState ();
	}

	public class GameObject : Object
	{
		// The scene's objects, in the order they were made.
		public static List<GameObject> all = new List<GameObject> ();
		public List<Component> components = new List<Component> ();
		bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			all.Add (this);
		}
		public GameObject gameObject { get { return this; } }
		public static GameObject Find (string name)
		{
			return all.Find (o => o.name == name);
		}
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			// Unity's serializer leaves no public GUIStyle field null.
			foreach (FieldInfo field in typeof (T).GetFields ())
				if (field.FieldType == typeof (GUIStyle))
					field.SetValue (component, new GUIStyle ());
			components.Add (component);
			return component;
		}
		// Calls the named method, private ones too, on each component of this object.
		public void SendMessage (string methodName)
		{
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, null);
			}
		}
		public void SetActive (bool value)
		{
			if (value != activeSelf)
				Console.WriteLine (name + " active " + value);
			activeSelf = value;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public AudioSource audio { get { return (AudioSource)gameObject.components.Find (c => c is AudioSource); } }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			Console.WriteLine ("PlayOneShot " + clip.name + " " + volumeScale);
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine up to its first yield, as Unity does before StartCoroutine returns.
		public void StartCoroutine (IEnumerator routine)
		{
			routine.MoveNext ();
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	// Kept in one plain text file beside the program, a "key=value" line each. SetString writes
	// the file at once, so Save has nothing left to do.
	public static class PlayerPrefs
	{
		static string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, string> Read ()
		{
			if (!File.Exists (file))
				return new Dictionary<string, string> ();
			return File.ReadAllLines (file).Select (line => line.Split ('=', 2)).ToDictionary (pair => pair[0], pair => pair[1]);
		}
		public static string GetString (string key)
		{
			string value;
			return Read ().TryGetValue (key, out value) ? value : "";
		}
		public static void SetString (string key, string value)
		{
			Dictionary<string, string> prefs = Read ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (pair => pair.Key + "=" + pair.Value));
		}
		public static void Save ()
		{
		}
	}

	public static class Resources
	{
		// A texture carrying the name when Resources/name.png ships beside the program, else null.
		public static Object Load (string path)
		{
			if (!File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D { name = path };
		}
		public static Object Load (string path, Type systemTypeInstance)
		{
			return Load (path);
		}
	}

	public static class Input
	{
		// This frame's key and click (pixels, origin top left), set by the program that runs the frames.
		public static KeyCode? keyDown;
		public static (float x, float y)? click;

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class GUI
	{
		// The names of what was drawn this frame.
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add (image.name);
		}
		// True when this frame's click lies inside the rect; that click then reaches no other button.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			if (style.normal.background != null)
				drawn.Add (style.normal.background.name);
			if (Input.click == null)
				return false;
			var (x, y) = Input.click.Value;
			if (x < position.x || x >= position.x + position.width || y < position.y || y >= position.y + position.height)
				return false;
			Input.click = null;
			return true;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool hasQuit;

		public static void LoadLevel (int index)
		{
			Console.WriteLine ("LoadLevel " + index);
		}
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
		public static void Quit ()
		{
			Console.WriteLine ("Quit");
			hasQuit = true;
		}
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}
		public static void StartActivityIndicator ()
		{
			Console.WriteLine ("StartActivityIndicator " + style);
		}
	}
}
