/*
 * Plays the level and practice scenes through console commands: parking among markers, a crash,
 * the time-trial countdown, pausing, camera views and the car's release. Each wait counts host
 * frames of one sixtieth of a second, while game time advances by that times Time.timeScale, so
 * paired bounds such as 2.4 and 2.6 seconds bracket when a scheduled step lands.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest {
	static float Fill (string name) {
		return Obj (name).GetComponent<Image> ().fillAmount;
	}

	[Fact]
	public void ParkingBetweenTheFourMarkersCompletesTheLevel () {
		PlayerPrefs.SetString ("mode", "Career");
		Load ("level1");
		// Three Body entries and a Wheel entry leave the bar hidden; only the fourth Body entry
		// shows it.
		Do ("enter Marker1 Body", "enter Marker2 Body", "enter Marker3 Body", "enter Marker4 Wheel", "leave Marker4 Wheel");
		Assert.False (Shown ("LoadingBar"));
		Do ("enter Marker4 Body", "wait 1");
		Assert.True (Shown ("LoadingBar"));
		// Leaving a marker hides the bar and resets its fill to 0.
		Do ("leave Marker4 Body");
		Assert.False (Shown ("LoadingBar"));
		Assert.Equal (0, Fill ("LoadingBar"));
		Do ("enter Marker4 Body", "wait 2.4");
		Assert.False (Shown ("LevelCompletePanel"));
		Do ("wait 0.2");
		Assert.True (Shown ("LevelCompletePanel"));
		// Finishing level1 stores level2 as unlocked and as next, and stops time with timeScale 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("level2"));
		Assert.Equal ("level2", PlayerPrefs.GetString ("NextLevel"));
		Assert.Equal (0, Time.timeScale);
		Do ("click GamePlayManager.Reload");
		Assert.Equal ("level1", Application.loadedLevelName);
		Assert.False (Shown ("LevelCompletePanel"));
		Do ("click GamePlayManager.PlayNextLevel");
		Assert.Equal ("levelSelectionCareer", Application.loadedLevelName);
		Load ("level1");
		Do ("click GamePlayManager.Home");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Load ("level1");
		Do ("click GamePlayManager.gotToModes");
		Assert.Equal ("ModeSelection", Application.loadedLevelName);
	}

	[Fact]
	public void ACrashFailsTheLevelInSlowMotion () {
		Load ("level1");
		float height = Obj ("MainCamera").transform.position.y;
		// The failure panel appears between 0.5 and 0.6 seconds after the hit, and the main camera
		// ends lower than it started.
		Do ("hit Car", "wait 0.5");
		Assert.False (Shown ("LevelFailedPanel"));
		Do ("wait 0.1");
		Assert.True (Shown ("LevelFailedPanel"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (Obj ("MainCamera").transform.position.y < height);
	}

	[Fact]
	public void TheTimeTrialCountdownFailsTheLevelAndTimeStaysStopped () {
		Load ("level9");
		Do ("wait 1.5");
		Assert.Equal ("00", TextOf ("Mins"));
		// After 1.5 of 60 seconds, 58.5 remain, shown as 00, 58 and about 50; the range allows for
		// float drift over the sum of 90 frames.
		Assert.Equal ("58", TextOf ("Secs"));
		Assert.InRange (int.Parse (TextOf ("MilliSecs")), 48, 52);
		// 1.5 plus 59.2 is 60.7 seconds, past the 60 on the clock.
		Do ("wait 59.2");
		Assert.True (Shown ("LevelFailedPanel"));
		Assert.Equal ("00", TextOf ("Secs"));
		float height = Obj ("MainCamera").transform.position.y;
		// With timeScale 0, each frame adds nothing to Time.time or deltaTime, which is why the
		// camera is expected to hold still.
		Do ("wait 1");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (height, Obj ("MainCamera").transform.position.y);
		// Completing after a failure must not show the completion panel.
		Do ("click GamePlayManager.LevelComplete");
		Assert.False (Shown ("LevelCompletePanel"));
	}

	[Fact]
	public void EscapePausesAndResumes () {
		Load ("level1");
		Do ("key Escape");
		Assert.True (Shown ("PauseDialog"));
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Do ("key Escape");
		Assert.False (Shown ("PauseDialog"));
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void PracticeMovesToTheNextPointOnceParked () {
		Load ("practice");
		Do ("enter Point1 Body", "enter Point1 Body", "enter Point1 Body");
		Assert.False (Shown ("Bar1"));
		Do ("enter Point1 Body");
		Assert.True (Shown ("Bar1"));
		Do ("wait 2.6");
		Assert.False (Shown ("Point1"));
		Assert.False (Shown ("Bar1"));
		Assert.True (Shown ("Point2"));
		Assert.Equal (0, PracticeparkingColliders.SidesCount);
	}

	[Fact]
	public void CameraViewsFollowTheCarAndCycle () {
		Load ("level1");
		Do ("wait 0.6");
		Vector3 behind = Obj ("SmoothCamera").transform.position;
		// The car sits at the origin, so the follow camera is expected 10 units behind it along z.
		Assert.Equal (0, behind.x, 3);
		Assert.Equal (-10, behind.z, 3);
		Do ("key Escape", "wait 0.1");
		// atan2(20, 45), about 24 degrees, is the bearing from the camera's start at (0, 10, -15)
		// to the Truck at (20, 0, 30).
		Assert.Equal (Math.Atan2 (20, 45) * 180 / Math.PI, Obj ("MainCamera").transform.eulerAngles.y, 2);
		Do ("key Escape", "click CameraChange.FindCameras");
		Assert.True (Shown ("SmoothCamera"));
		Assert.False (Shown ("WheelCamera"));
		Assert.False (Shown ("InnerCamera"));
		Do ("click CameraChange.ChangeCamera");
		Assert.True (Shown ("WheelCamera"));
		Assert.False (Shown ("SmoothCamera"));
		Do ("click CameraChange.ChangeCamera");
		Assert.True (Shown ("InnerCamera"));
		Assert.False (Shown ("WheelCamera"));
		Do ("click CameraChange.ChangeCamera");
		Assert.True (Shown ("SmoothCamera"));
		Assert.False (Shown ("InnerCamera"));
	}

	[Fact]
	public void TheCarIsReleasedHalfASecondIn () {
		Load ("level1");
		Assert.True (Obj ("Car").GetComponent<Rigidbody> ().isKinematic);
		Do ("wait 0.4");
		Assert.True (Obj ("Car").GetComponent<Rigidbody> ().isKinematic);
		Do ("wait 0.2");
		Assert.False (Obj ("Car").GetComponent<Rigidbody> ().isKinematic);
	}
}
