/*
 * Runs one gameplay scene's pause, win and loss flow. Awake resets the time scale and hides ads,
 * Start copies the saved steering choice into RCC_Settings, and Update toggles pause on Escape.
 * LevelComplete and LevelFailed swap the driving cameras for mainCamera, show a result panel, stop
 * time and call AdsManager. Progress is kept in PlayerPrefs: a finished level unlocks the next
 * level key, and SetNextLevel stores a "NextLevel" name per mode. The static failed flag is read
 * by SlowmotionCamera, which sinks its camera while the flag is set.
 */
using UnityEngine;

public class GamePlayManager : MonoBehaviour {

	public GameObject mainCanvas;
	public GameObject SmoothCamera;
	public GameObject WheelCamera;
	public GameObject InnerCamera;
	public GameObject mainCamera;
	public GameObject pauseDialog;

	public GameObject levelCompletePanel;
	public GameObject levelFailedPanel;

	public GameObject time;
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start clears it and LevelFailed sets it.
	/// </summary>
	public static bool failed;
	public bool hadTimer;

	bool ispause;
	bool isLevelComplete;
	bool isLevelFailed;

	void Awake () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Time.timeScale is global and outlives a scene, so a scene loaded from a finished or
		// paused state would otherwise start frozen at 0.
		Time.timeScale=1.0f;
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.HideLargeNative ();
	}

void Start()
	{

		AudioListener.volume=1.0f;
		if (hadTimer == true)
		{
			// A scene with hadTimer set needs an object tagged "Time" carrying a Timer, because
			// LevelComplete reads it.
			time=GameObject.FindGameObjectWithTag("Time");
		}
		ispause=false;
		isLevelComplete=false;
		isLevelFailed=false;
		failed=false;
		// Any other stored value, including an empty one when nothing was saved, leaves
		// RCC_Settings as it was.
		if(PlayerPrefs.GetString("ControlType")=="Accelerometer")
			{
				RCC_Settings.instance.useAccelerometerForSteering=true;
				RCC_Settings.instance.useSteeringWheelForSteering=false;
			}
		else if(PlayerPrefs.GetString("ControlType")=="SteeringWheel")
			{
				RCC_Settings.instance.useSteeringWheelForSteering=true;
				RCC_Settings.instance.useAccelerometerForSteering=false;
			}
		else if(PlayerPrefs.GetString("ControlType")=="buttons")
			{
				RCC_Settings.instance.useSteeringWheelForSteering=false;
				RCC_Settings.instance.useAccelerometerForSteering=false;
			}
	
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			if (ispause)
			{
				Resume();
			}
			else if (!ispause)
			{
				Pause();
			}

		}
	}


	public void Pause()
	{
		// Pausing works only at exactly full speed, so Escape does nothing after a level ends (0)
		// or during the 0.9 failure slowdown.
		if (Time.timeScale==1.0f) 
		{
			
			Time.timeScale=0;
			AudioListener.volume=0;
			pauseDialog.SetActive(true);
			mainCamera.SetActive(true);
			ispause=true;
			AdsManager.Instance.PauseAD();
			AdsManager.Instance.showBanner();
			AdsManager.Instance.ShowLargeNative ();
		}
		
	}

	public void Resume()
	{
		// Restores full speed without checking the previous state.
		Time.timeScale=1.0f;
		AudioListener.volume=1.0f;
		pauseDialog.SetActive(false);
		ispause=false;
		mainCamera.SetActive(false);
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.HideLargeNative ();
	}

	public void LevelComplete()
	{
		
		
		// With a timer at zero or below, the call does nothing: no panel, no unlock, no NextLevel.
		if (hadTimer==true && time.GetComponent<Timer>().RemainingTime<=0)
		{
			
		}
		else
		{
			// The flag guards only the ads; repeated calls still redo the panel, the unlock and
			// SetNextLevel.
			if (!isLevelComplete) 
			{		
			isLevelComplete=true;
			AdsManager.Instance.LevelCompleteAD();
			AdsManager.Instance.showBanner();
			AdsManager.Instance.ShowLargeNative ();
			}
			mainCanvas.SetActive(false);
			SmoothCamera.SetActive(false);
			WheelCamera.SetActive(false);
			InnerCamera.SetActive(false);
			mainCamera.SetActive(true);
			levelCompletePanel.SetActive(true);

			// Scene levelN writes key level(N+1) = 1, e.g. finishing "level3" sets "level4" to 1;
			// any name outside level1–level15 unlocks nothing.
			if(Application.loadedLevelName=="level1"){
				PlayerPrefs.SetInt("level2",1);
			}
			else if(Application.loadedLevelName=="level2"){
				PlayerPrefs.SetInt("level3",1);
			}
			else if(Application.loadedLevelName=="level3"){
				PlayerPrefs.SetInt("level4",1);
			}
			else if(Application.loadedLevelName=="level4"){
				PlayerPrefs.SetInt("level5",1);
			}
			else if(Application.loadedLevelName=="level5"){
				PlayerPrefs.SetInt("level6",1);
			}
			else if(Application.loadedLevelName=="level6"){
				PlayerPrefs.SetInt("level7",1);
			}
			else if(Application.loadedLevelName=="level7"){
				PlayerPrefs.SetInt("level8",1);
			}
			else if(Application.loadedLevelName=="level8"){
				PlayerPrefs.SetInt("level9",1);
			}
			else if(Application.loadedLevelName=="level9"){
				PlayerPrefs.SetInt("level10",1);
			}
			else if(Application.loadedLevelName=="level10"){
				PlayerPrefs.SetInt("level11",1);
			}
			else if(Application.loadedLevelName=="level11"){
				PlayerPrefs.SetInt("level12",1);
			}
			else if(Application.loadedLevelName=="level12"){
				PlayerPrefs.SetInt("level13",1);
			}
			else if(Application.loadedLevelName=="level13"){
				PlayerPrefs.SetInt("level14",1);
			}
			else if(Application.loadedLevelName=="level14"){
				PlayerPrefs.SetInt("level15",1);
			}
			else if(Application.loadedLevelName=="level15"){
				PlayerPrefs.SetInt("level16",1);
			}
			SetNextLevel();
			// Freezes the scene behind the panel once the next level is stored.
			Time.timeScale=0;
		}
	}

	public void LevelFailed()
	{
		// Only the first call schedules the dialog and sets the flag and slowdown; the camera
		// switch below runs on every call.
		if (!isLevelFailed) 
		{
			
			isLevelFailed=true;
			// Invoke counts scaled time, so at 0.9 the dialog appears after about 0.5 / 0.9 ≈ 0.56
			// real seconds.
			Invoke("showLevelFailDialog",0.5f);
			failed=true;
			// A slight slowdown instead of a freeze keeps the cameras and SlowmotionCamera moving
			// until showLevelFailDialog stops time; set once, so later calls leave it stopped.
			Time.timeScale = 0.9f;
		}

		SmoothCamera.SetActive(false);
		WheelCamera.SetActive(false);
		InnerCamera.SetActive(false);
		mainCamera.SetActive(true);

	}

	public void showLevelFailDialog()
	{
		mainCanvas.SetActive(false);
		levelFailedPanel.SetActive(true);
		// Stopping time here ends the slowdown begun in LevelFailed.
		Time.timeScale=0;
		AdsManager.Instance.LevelFailAd();
		AdsManager.Instance.showBanner();
		AdsManager.Instance.ShowLargeNative ();
	}
	public void Home()
	{
		
		Application.LoadLevel("MainMenu");
	}

	public void Reload()
	{
		// Reloads the current scene by index; its Awake and Start then reset time scale, volume
		// and flags.
		Application.LoadLevel(Application.loadedLevel);
		AudioListener.volume=1.0f;
	}

	public void PlayNextLevel()
	{
		// Any other mode value leaves the player in this scene.
		if (PlayerPrefs.GetString("mode")=="Career") 
		{
			Application.LoadLevel("levelSelectionCareer");
		}
		else if (PlayerPrefs.GetString("mode")=="TimeTrial") 
		{
			Application.LoadLevel("levelSelectionTimeTrial");
		}
	}

	/// <summary>
	/// Career maps level1–level7 and TimeTrial maps level9–level15 to the next number, e.g.
	/// TimeTrial on "level12" stores "level13"; other pairs keep the previous "NextLevel".
	/// </summary>
	public void SetNextLevel()
	{
		if (PlayerPrefs.GetString("mode")=="Career") 
		{
			if (Application.loadedLevelName=="level1") 
			{
				PlayerPrefs.SetString("NextLevel","level2");
			}
			else if (Application.loadedLevelName=="level2") 
			{
				PlayerPrefs.SetString("NextLevel","level3");
			}
			else if (Application.loadedLevelName=="level3") 
			{
				PlayerPrefs.SetString("NextLevel","level4");
			}
			else if (Application.loadedLevelName=="level4") 
			{
				PlayerPrefs.SetString("NextLevel","level5");
			}
			else if (Application.loadedLevelName=="level5") 
			{
				PlayerPrefs.SetString("NextLevel","level6");
			}
			else if (Application.loadedLevelName=="level6") 
			{
				PlayerPrefs.SetString("NextLevel","level7");
			}
			else if (Application.loadedLevelName=="level7") 
			{
				PlayerPrefs.SetString("NextLevel","level8");
			}
		}
		else if (PlayerPrefs.GetString("mode")=="TimeTrial") 
		{
			if (Application.loadedLevelName=="level9") 
			{
				PlayerPrefs.SetString("NextLevel","level10");
			}
			else if (Application.loadedLevelName=="level10") 
			{
				PlayerPrefs.SetString("NextLevel","level11");
			}
			else if (Application.loadedLevelName=="level11") 
			{
				PlayerPrefs.SetString("NextLevel","level12");
			}
			else if (Application.loadedLevelName=="level12") 
			{
				PlayerPrefs.SetString("NextLevel","level13");
			}
			else if (Application.loadedLevelName=="level13") 
			{
				PlayerPrefs.SetString("NextLevel","level14");
			}
			else if (Application.loadedLevelName=="level14") 
			{
				PlayerPrefs.SetString("NextLevel","level15");
			}
			else if (Application.loadedLevelName=="level15") 
			{
				PlayerPrefs.SetString("NextLevel","level16");
			}
		}
	}

	public void gotToModes()
	{
		Application.LoadLevel("ModeSelection");
	}


}
