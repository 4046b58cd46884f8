/*
 * Checks the menu end to end: each test builds the scene with Program.Load, feeds frame lines
 * through Run, and compares the captured console text and the saved preferences. The constructor
 * resets the static state that tests share, and it must run before any Load, because Start reads
 * the preference file. Clicks are pixel positions on the 1280x720 screen; for example, 200 450
 * lands on the play button, as the play test shows.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Runs the example's own scene and frames at 1280x720 and reads what they print.
public class MenuTests
{
	const string menu = "screen: texMenu musicOn texSoundOn share missionBtn texApp1 rate";
	const string dialog = "screen: texMenu texBG texQuit exit no";
	readonly StringWriter output = new StringWriter ();

	public MenuTests ()
	{
		// With no file, every preference reads as empty, and the opening test expects empty to
		// become True.
		File.Delete (Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt"));
		// This field is static, so a quit dialog left open by an earlier test would otherwise
		// still show.
		Menu.isQuit = false;
		Application.platform = RuntimePlatform.Android;
		Console.SetOut (output);
	}

	string Run (params string[] lines)
	{
		// Run returns only the text printed by its own frames.
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			Program.Frame (line);
		return output.ToString ();
	}

	[Fact]
	public void OpeningSavesBothPreferencesOnAndShowsTheMenu ()
	{
		Program.Load ();
		Assert.Equal (menu + "\n", Run (""));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
	}

	[Fact]
	public void OpeningKeepsFalseAndTurnsAnyOtherValueTrue ()
	{
		PlayerPrefs.SetString ("MusicOn", "False");
		PlayerPrefs.SetString ("SoundOn", "no");
		Program.Load ();
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
	}

	[Fact]
	public void MusicButtonTurnsTheMusicOffAndOnAcrossARestart ()
	{
		Program.Load ();
		Run ("click 1000 540");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Assert.Equal ("MenuAudio active False\nscreen: texMenu musicOff texSoundOn share missionBtn texApp1 rate\n", Run (""));
		Program.Load ();
		// Button names its texture before it reports the click, so the frame that clicks still
		// shows musicOff.
		Assert.Contains ("musicOff", Run ("click 1000 540"));
		Assert.Equal ("MenuAudio active True\n" + menu + "\n", Run (""));
	}

	[Fact]
	public void WithSoundOffTheButtonsPlayNoClick ()
	{
		Program.Load ();
		Run ("click 1150 540");
		Assert.Equal ("False", PlayerPrefs.GetString ("SoundOn"));
		string printed = Run ("click 200 450", "click 50 560", "click 400 560");
		Assert.Contains ("texSoundOff", printed);
		Assert.DoesNotContain ("PlayOneShot", printed);
		Assert.Contains ("LoadLevel 1", printed);
		Run ("click 1150 540");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
	}

	[Fact]
	public void PlayClicksShowsTheIndicatorThenLoadsTheLevel ()
	{
		Program.Load ();
		Assert.StartsWith ("PlayOneShot buttonClick 2\nStartActivityIndicator Large\nLoadLevel 1\n", Run ("click 200 450"));
	}

	[Fact]
	public void MoreGamesAndRateOpenTheStorePagesButNotInTheWindowsEditor ()
	{
		Program.Load ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", Run ("click 50 560"));
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Run ("click 400 560"));
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.DoesNotContain ("OpenURL", Run ("click 50 560", "click 400 560"));
	}

	[Fact]
	public void ShareButtonOpensTheShareSheet ()
	{
		Program.Load ();
		Assert.Contains ("share sheet opened", Run ("click 100 660"));
	}

	[Fact]
	public void BackKeyTogglesTheQuitDialogWhoseButtonsCloseItOrQuit ()
	{
		Program.Load ();
		Assert.Equal (dialog + "\n" + menu + "\n", Run ("back", "back"));
		Assert.Equal (dialog + "\n" + dialog + "\n" + menu + "\n", Run ("back", "click 850 480", ""));
		// Main stops after the second line, because Quit sets hasQuit; that frame still prints the
		// dialog after the Quit line.
		Console.SetIn (new StringReader ("back\nclick 400 480\n\n"));
		Program.Main ();
		Assert.EndsWith ("Quit\n" + dialog + "\n", output.ToString ());
		// The constructor does not reset this static field, so it is cleared here.
		Application.hasQuit = false;
	}
}
