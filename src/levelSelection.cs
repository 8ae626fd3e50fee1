/*
 * Drives a level picker for scenes level1 to level8. SelectScene records the chosen name, gives
 * its button the selected sprite, and shows either Next or the lock based on a saved unlock flag.
 * Start preselects the level stored under NextLevel. DisplayLoading shows the loading image and an
 * interstitial, and four seconds later LoadLevel opens the scene named by CurrentLevel. Escape and
 * Back both return to ModeSelection.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSelection : MonoBehaviour
{
	/// <summary>
	/// Scene name that LoadLevel opens. Awake sets it to level1, and SelectScene replaces it,
	/// including through its fallback call.
	/// </summary>
	string CurrentLevel;
	public Button level1;
	public Button level2;
	public Button level3;
	public Button level4;
	public Button level5;
	public Button level6;
	public Button level7;
	public Button level8;

	public Sprite selected;
	public Sprite UnSelected;
	public GameObject lockedButton;
	public GameObject NextButton;
	public Image LoadingDialogue;
	public string nextLevel;
	void Awake()
	{	
		// Restores normal time and full volume on entering this screen.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		CurrentLevel = "level1";
	}
	void Start(){
		AdsManager.Instance.HideLargeNative();
		
			// Preselects whatever level was last saved under NextLevel.
			nextLevel=PlayerPrefs.GetString("NextLevel");
			SelectScene(nextLevel);

	}
	    
	void Update()
	{
			// Escape, which is also the Android back key, returns to ModeSelection just as Back
			// does.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("ModeSelection");
			}

	}
	
	/// <summary>
	/// Highlights one button and shows either Next or the lock. A name outside level1 to level8
	/// selects level1 instead.
	/// </summary>
	public void SelectScene(string nam)
	{	
		// The name is stored before it is matched. An unmatched name is then overwritten by the
		// fallback call, which matches level1 on its first test, so the recursion stops after one
		// step.
		CurrentLevel = nam;
		if (CurrentLevel == "level1") {
			// level1 skips the PlayerPrefs check and is always offered as unlocked.
			level1.image.sprite = selected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
			NextButton.SetActive(true);
			lockedButton.SetActive(false);

		} else if(CurrentLevel == "level2"){
			// GetInt returns 0 for a missing key, so a level counts as unlocked only when its key
			// holds exactly 1. For example, level2 = 1 shows Next, while level2 = 0 or an unset
			// key shows the lock.
			if(PlayerPrefs.GetInt("level2")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			// Exactly one button gets the selected sprite, and the other seven are reset so that
			// an earlier highlight does not linger.
			level2.image.sprite = selected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level3"){
			if(PlayerPrefs.GetInt("level3")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = selected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level4"){
			if(PlayerPrefs.GetInt("level4")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = selected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level5"){
			if(PlayerPrefs.GetInt("level5")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = selected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level6"){
			if(PlayerPrefs.GetInt("level6")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = selected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level7"){
			if(PlayerPrefs.GetInt("level7")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = selected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level8"){
			if(PlayerPrefs.GetInt("level8")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			level2.image.sprite = UnSelected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = selected;
		}else{
			// Any other name, such as an unset NextLevel or a time-trial level, falls back to level1.
			SelectScene("level1");
		}
	}

	
	public void DisplayLoading ()
	{	
		// The overlay is switched on first so it stays visible during the interstitial and the
		// wait.
		LoadingDialogue.gameObject.SetActive(true);
		AdsManager.Instance.ShowInterstitail();		
		// Invoke's 4-second delay runs on scaled time, so setting timeScale to 1 on the next line
		// is what lets LoadLevel fire.
		Invoke("LoadLevel", 4);
		Time.timeScale = 1;
		
			
	}

	public void LoadLevel()
	{
		// Loads by name, so the scenes must be named exactly level1 to level8, as SelectScene
		// stores them.
		Application.LoadLevel(CurrentLevel);
	}
	
	public void Back ()
	{
		Application.LoadLevel("ModeSelection");
	}
	
}
