/*
 * Runs the main menu. It requests the banner ad, restores the saved control-type marker, and opens
 * settings and quit dialogs that show the large native ad while open. Each Use method saves
 * ControlType and leaves exactly one marker visible. Play opens ModeSelection, and Yes quits the
 * application. isQuit and isSetting record which dialog is open so that Escape closes the right
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
public class menuManager : MonoBehaviour {
public GameObject closeDialog;
public GameObject settingDialog;

public bool isQuit = false;

	public bool isSetting = false;
	
	public GameObject TiltSelected;
	public GameObject ButtonSelected;
	public GameObject SteeringSelected;

	void Awake()
	{	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale = 1;
		
	}

	void Start(){
		AudioListener.volume = 1;
		// The banner is requested half a second after start through Invoke, which runs on scaled
		// time. Awake has already set timeScale to 1.
		Invoke("showBanner",.5f);
		AdsManager.Instance.HideLargeNative();
			
		isSetting = false;
		isQuit = false;
		// Only the marker for the saved control type is switched on. If nothing was saved, no
		// marker is changed.
		if (PlayerPrefs.GetString("ControlType") == "Accelerometer") {
			TiltSelected.SetActive(true);
		} else if (PlayerPrefs.GetString("ControlType") == "buttons") {
			ButtonSelected.SetActive(true);
		} else if (PlayerPrefs.GetString("ControlType") == "SteeringWheel") {
			SteeringSelected.SetActive(true);
		}


	}


	
	void Update()
	{
		// Escape opens the quit dialog when no dialog is open, closes it only in the MainMenu
		// scene, and otherwise closes settings.
		if (Input.GetKeyDown(KeyCode.Escape) && !isQuit && !isSetting)
		{
			Exit();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "MainMenu" && isQuit)
		{
			No();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && isSetting && !isQuit)
		{
			SettingBack();
		}
	}
	public void Play ()
	{
		Application.LoadLevel("ModeSelection");
	}

	public void Share ()
	{
		SocialNetworks.ShareURL ("Sports Car City Parking Sim", "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
	}

	public void More ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
	public void Setting()
	{
		isSetting = true;
		settingDialog.SetActive(true);
		// Pauses scaled time while settings are open, and SettingBack restores it to 1.
		Time.timeScale = 0;
		AdsManager.Instance.ShowLargeNative();
	}
	public void SettingBack()
	{
		isSetting = false;
		settingDialog.SetActive(false);
		AdsManager.Instance.HideLargeNative();
		Time.timeScale = 1;
	}
	public void Exit ()
	{
		closeDialog.SetActive (true);
		isQuit = true;
		AdsManager.Instance.ShowLargeNative();	
		AdsManager.Instance.QuitAD();	

	}

	public void UseAccelerometer()
	{
		PlayerPrefs.SetString ("ControlType", "Accelerometer");
		TiltSelected.SetActive(true);
		ButtonSelected.SetActive(false);
		SteeringSelected.SetActive(false);
	}
	
	public void UseButtons()
	{
		PlayerPrefs.SetString ("ControlType", "buttons");
		TiltSelected.SetActive(false);
		ButtonSelected.SetActive(true);
		SteeringSelected.SetActive(false);
	}
	public void UseSteeringWheel()
	{
		PlayerPrefs.SetString ("ControlType", "SteeringWheel");
		TiltSelected.SetActive(false);
		ButtonSelected.SetActive(false);
		SteeringSelected.SetActive(true);
	}

	public void Yes ()
	{
		Application.Quit ();
	}

	public void No ()
	{
		isQuit = false;
		closeDialog.SetActive (false);
		AdsManager.Instance.HideLargeNative();	
	}

	private void showBanner()
	{
		AdsManager.Instance.showBanner();
	}
}
