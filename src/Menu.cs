/*
 * Draws a full-screen main menu with Unity's immediate-mode GUI and keeps the music and sound
 * on/off choices as the strings "True" or "False" in PlayerPrefs. Start normalizes both keys and
 * then loads button textures from Resources into the inspector-assigned GUIStyles. Update flips
 * the static isQuit flag on Escape and shows or hides the music object from the stored setting
 * each frame. OnGUI reads the same keys to pick which toggle button to draw, writes the opposite
 * value when one is clicked, and swaps the menu buttons for a quit confirmation panel while isQuit
 * is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	private Texture2D mainMenuBtnBG;
	public GUIStyle PlayBtn;
	public GUIStyle musicOnText;
	public GUIStyle musicOffText;
	public GUIStyle texShare;
	public GUIStyle texApp;
	public GUIStyle texSoundOn;
	public GUIStyle texSoundOff;
	public GUIStyle socialShare;
	public GUIStyle share;
	private Texture bgQuit;
	private Texture2D texBG;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	public Texture texMenu;
	public AudioClip buttonClick;
	[System.NonSerialized]
	public static bool isQuit = false;

	public GUISkin mySkin;
	/// <summary>
	/// Captured once when the component is created, and all button rectangles are computed from
	/// these two values.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;
	/// <summary>
	/// A square whose side is 25.6% of the screen height, placed in the bottom-left corner; at
	/// height 1000 this gives (0, 744, 256, 256).
	/// </summary>
	Rect rectTryMe = new Rect (0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
	bool istexTryMe = true;
	
public GameObject MenuAudio;

	void Start ()
	{
		// Any value other than "False", including the empty string returned for a missing key, is
		// rewritten as "True", so both settings default to on and later checks only ever see these
		// two strings.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}

		LoadMyResources();
	}



	void OnEnable()
	{
	}
	void OnApplicationPause(bool paused) 
	{
	}
	void Update ()
	{
		
		// Pressing Escape again while the quit panel is open closes it.
		if (Input.GetKeyDown(KeyCode.Escape)) isQuit = !isQuit;

		// Reading the key every frame lets a click in OnGUI take effect on the music object on the
		// next Update.
		if(PlayerPrefs.GetString("MusicOn") == "True")
			MenuAudio.gameObject.SetActive (true);
		if(PlayerPrefs.GetString("MusicOn") == "False")
			MenuAudio.gameObject.SetActive (false);
	}
	void OnGUI ()
	{
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texMenu);
		if (isQuit == false) {

			// Only one of the two music buttons is drawn each frame, both in the same rectangle;
			// at 1920x1080 that is x 1382.4, y 756, width 230.4, height 135.
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if (GUI.Button (new Rect (SW * 0.72f, SH * 0.7f, SW * 0.12f, SH * 0.125f), "", musicOnText)) {
					PlayerPrefs.SetString ("MusicOn", "False");
					PlayerPrefs.Save ();


				}
			}
				
			else if (GUI.Button (new Rect (SW * 0.72f, SH * 0.7f, SW * 0.12f, SH * 0.125f), "", musicOffText)) {
				PlayerPrefs.SetString ("MusicOn", "True");
				PlayerPrefs.Save ();

			}

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if (GUI.Button (new Rect (SW * 0.85f, SH * 0.7f, SW * 0.12f, SH * 0.125f), "", texSoundOn)) {
					PlayerPrefs.SetString ("SoundOn", "False");
					PlayerPrefs.Save ();

				}
			}

			else if (GUI.Button (new Rect (SW * 0.85f, SH * 0.7f, SW * 0.12f, SH * 0.125f), "", texSoundOff)) {
				PlayerPrefs.SetString ("SoundOn", "True");
				PlayerPrefs.Save ();


			}


			if (GUI.Button (new Rect (SW * 0.05f, SH * 0.85f, SW * 0.14f, SH * 0.14f), "", socialShare)) {
				// Needs an active object named "Share" in the scene whose scripts handle
				// CallSharePlug.
				GameObject.Find ("Share").SendMessage ("CallSharePlug");
			}
			if (GUI.Button (new Rect (SW * 0.01f, SH * 0.53f, SW * 0.36f, SH * 0.2f), "", PlayBtn)) {
				// The click sound plays at double volume scale and only when the sound setting is
				// on.
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot (buttonClick, 2);
				StartCoroutine (Load ());

				// Switches to the scene at build index 1.
				Application.LoadLevel (1);
			}
			if (GUI.Button (new Rect (SW * 0, SH * 0.7f, SW * 0.13f, SH * 0.14f), "", texApp)) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot (buttonClick, 2);
				// Skipped when running in the Windows editor so testing does not open a browser.
				if (Application.platform != RuntimePlatform.WindowsEditor) {
					Application.OpenURL ("https://play.google.com/store/apps/developer?id=IXDAFEN+Top+Free+Action+Games");
				}
			}
			if (GUI.Button (new Rect (SW * 0.248f, SH * 0.7f, SW * 0.13f, SH * 0.14f), "", texShare)) {
				if(PlayerPrefs.GetString("SoundOn") == "True")
					audio.PlayOneShot (buttonClick, 2);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ixdafen.navy.battle.gunship.gunner");
				}
			}
		}
		if (isQuit == true) {
			GUI.DrawTexture (new Rect (0, 0, SW, SH), texBG);
			GUI.DrawTexture (new Rect (SW * 0.2f, SH * 0.2f, SW * 0.6f, SH * 0.6f), bgQuit);
	

			// Quit sits at 27% across and 60% down; the No button below uses the same row at 60%
			// across.
			if (GUI.Button (new Rect (SW * 0.27f, SH * 0.30f + SH * 0.30f, SW * 0.13f, SH * 0.15f), "", texQuit))
				Application.Quit ();

			if (GUI.Button (new Rect (SW * 0.30f + SW * 0.30f, SH * 0.30f + SH * 0.30f, SW * 0.13f, SH * 0.15f), "", texNo))
				isQuit = false;
		}
	}

	/// <summary>
	/// Called from Start, before the first OnGUI, so the styles carry their textures from the first
	/// drawn frame; a missing asset loads as null and leaves that state without a background.
	/// </summary>
	void LoadMyResources()
	{
		mainMenuBtnBG = (Texture2D)Resources.Load ("buttonsBg", typeof(Texture2D));
		PlayBtn.normal.background = (Texture2D)Resources.Load("missionBtn");
		PlayBtn.hover.background = (Texture2D)Resources.Load("missionBtn1");
		PlayBtn.active.background = (Texture2D)Resources.Load("missionBtn1");
		musicOnText.normal.background = (Texture2D)Resources.Load("musicOn");
		musicOffText.normal.background = (Texture2D)Resources.Load("musicOff");
		texShare.normal.background = (Texture2D)Resources.Load("rate");
		texShare.active.background = (Texture2D)Resources.Load("rate1");
		texShare.hover.background = (Texture2D)Resources.Load("rate1");
		texApp.normal.background = (Texture2D)Resources.Load("texApp1");
		texApp.hover.background = (Texture2D)Resources.Load("texApp");
		texApp.active.background = (Texture2D)Resources.Load("texApp");
		
		texSoundOn.normal.background = (Texture2D)Resources.Load("texSoundOn");
		texSoundOff.normal.background = (Texture2D)Resources.Load("texSoundOff");
		
		// bgQuit and texBG are private and only set here, so the quit panel's textures come from
		// these loads alone.
		bgQuit = (Texture2D)Resources.Load ("texQuit", typeof(Texture2D));
		texBG = (Texture2D)Resources.Load("texBG", typeof(Texture));
		texQuit.normal.background = (Texture2D)Resources.Load("exit");
		texQuit.hover.background = (Texture2D)Resources.Load("exit-selector");
		texQuit.active.background = (Texture2D)Resources.Load("exit-selector");
		texNo.normal.background = (Texture2D)Resources.Load("no");
		texNo.hover.background = (Texture2D)Resources.Load("no-selector");
		texNo.active.background = (Texture2D)Resources.Load("no-selector");

		socialShare.normal.background = (Texture2D)Resources.Load("share");
		socialShare.hover.background = (Texture2D)Resources.Load("share-selector");
		socialShare.active.background = (Texture2D)Resources.Load("share-selector");

	}

	/// <summary>
	/// Started by the Play button; it turns on the large Handheld activity indicator and then
	/// finishes after its single yield.
	/// </summary>
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
		yield return new WaitForSeconds (0.0f);
	}


	void Main ()
	{
	}
}
