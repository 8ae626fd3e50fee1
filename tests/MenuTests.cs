/*
 * Drives the main menu through the GameTest helpers and checks dialogs, time scale, logged output,
 * scene changes, PlayerPrefs values and audio state. Each test loads a scene, performs scripted
 * key presses, clicks or waits with Do, then asserts. Choices made in one load are checked again
 * after loading the scene anew.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void QuitDialogSettingsShareMoreAndPlay () {
		Load ("MainMenu");
		Do ("key Escape");
		Assert.True (Shown ("CloseDialog"));
		// The second Escape closes the dialog the first one opened, so Escape toggles it.
		Do ("key Escape");
		Assert.False (Shown ("CloseDialog"));
		Do ("click menuManager.Setting");
		Assert.True (Shown ("SettingDialog"));
		// Opening settings pauses the game by setting the time scale to zero, and going back
		// restores it to 1.
		Assert.Equal (0, Time.timeScale);
		Do ("click menuManager.SettingBack");
		Assert.Equal (1, Time.timeScale);
		// Share and More are checked by the text they leave in the captured output, not by any
		// page actually opening.
		Do ("click menuManager.Share", "click menuManager.More");
		Assert.Contains ("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME", output.ToString ());
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", output.ToString ());
		Do ("click menuManager.Play");
		Assert.Equal ("ModeSelection", Application.loadedLevelName);
	}

	[Fact]
	public void SteeringChoiceIsStoredAndMarkedOnTheNextVisit () {
		Load ("MainMenu");
		Do ("click menuManager.UseButtons");
		Assert.Equal ("buttons", PlayerPrefs.GetString ("ControlType"));
		// Reloading MainMenu makes the scene read the stored choice, and the short wait lets it
		// mark the matching button before the checks.
		Load ("MainMenu");
		Do ("wait 0.1");
		Assert.True (Shown ("ButtonSelected"));
		Assert.False (Shown ("TiltSelected"));
		Assert.False (Shown ("SteeringSelected"));
	}

	[Fact]
	public void StoredSteeringChoiceSetsTheCarFlagsInALevel () {
		RCC_Settings.instance.useAccelerometerForSteering = true;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		Load ("level1");
		Do ("wait 0.1");
		Assert.True (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering);
		Load ("MainMenu");
		// Choosing the wheel in the menu flips both car flags on the next level load.
		Do ("click menuManager.UseSteeringWheel");
		Load ("level1");
		Do ("wait 0.1");
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void MusicAndSoundSwitchesAreStoredAndApplied () {
		Load ("MainMenu");
		// One click of each switch leaves both stored as OFF; music mute and its button sprite
		// apply at once, while the sound mute is checked after a reload.
		Do ("click audio.MusicChange", "click audio.SoundChange");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("MusicStatus"));
		Assert.True (Obj ("Music").GetComponent<AudioSource> ().mute);
		Assert.Equal ("MusicOff", Obj ("MusicButton").GetComponent<Button> ().image.sprite.name);
		Assert.Equal ("OFF", PlayerPrefs.GetString ("SoundStatus"));
		Load ("MainMenu");
		Assert.True (Obj ("Sound").GetComponent<AudioSource> ().mute);
	}
}
