// Does the engine's part for the menu's scene: creates its objects and sets what the inspector
// would set, then runs one frame per line of standard input ("click X Y", "back" or empty) until Quit.
using System;
using UnityEngine;

public static class Program
{
	public static void Load ()
	{
		GameObject.all.Clear ();
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<AudioSource> ();
		Menu menu = camera.AddComponent<Menu> ();
		menu.texMenu = new Texture2D { name = "texMenu" };
		menu.buttonClick = new AudioClip { name = "buttonClick" };
		menu.MenuAudio = new GameObject ("MenuAudio");
		new GameObject ("Share").AddComponent<SharePlug> ();
		foreach (GameObject o in GameObject.all)
			o.SendMessage ("Start");
	}

	public static void Frame (string line)
	{
		string[] words = line.Split (' ');
		if (words[0] == "click")
			Input.click = (float.Parse (words[1]), float.Parse (words[2]));
		Input.keyDown = words[0] == "back" ? KeyCode.Escape : null;
		foreach (GameObject o in GameObject.all)
			o.SendMessage ("Update");
		foreach (GameObject o in GameObject.all)
			o.SendMessage ("OnGUI");
		Console.WriteLine ("screen: " + string.Join (" ", GUI.drawn));
		GUI.drawn.Clear ();
		Input.click = null;
	}

	public static void Main ()
	{
		Load ();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null)
			Frame (line);
	}
}
