/*
 * Drives a level picker for scenes level9 to level16 and reuses eight buttons named level1 to
 * level8: button N stands for level N+8, so level12 highlights button level4. SelectScene records
 * the chosen name, highlights its button, and shows Next or the lock based on a saved unlock flag.
 * Start preselects the level stored under NextLevel. DisplayLoading shows the loading image and an
 * interstitial, and LoadLevel opens the chosen scene four seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSelectionTimeTrial : MonoBehaviour
{	
	/// <summary>
	/// Scene name that LoadLevel opens. Awake sets it to level9, and SelectScene replaces it,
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
		// Restores normal time and full volume on entry, and gives CurrentLevel a valid default
		// before Start replaces it.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		CurrentLevel = "level9";
	}
	void Start(){
			AdsManager.Instance.HideLargeNative();
			// Reads the same NextLevel key as the level1 to level8 picker, and the saved value
			// decides which button is highlighted on entry.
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
	/// Highlights one button and shows either Next or the lock. A name outside level9 to level16
	/// selects level9 instead.
	/// </summary>
	public void SelectScene(string nam)
	{	
		
		// The name is saved before matching. An unmatched name is then overwritten by the fallback
		// call, which matches level9 on its first test, so the recursion stops after one step.
		CurrentLevel = nam;
		
		if (CurrentLevel == "level9") 
		{
			// level9 skips the PlayerPrefs check and is always offered as unlocked. Its button is
			// level1.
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
		} else if(CurrentLevel == "level10")
		{
			// GetInt gives 0 for a missing key, so only a stored 1 unlocks a level. For example,
			// level10 = 1 shows Next, and any other value shows the lock.
			if(PlayerPrefs.GetInt("level10")!=1){
				NextButton.SetActive(false);
				lockedButton.SetActive(true);
			}else{
				NextButton.SetActive(true);
				lockedButton.SetActive(false);
			}
			level1.image.sprite = UnSelected;
			// Button level2 stands for level10. The other seven buttons get the unselected sprite
			// so that exactly one looks chosen.
			level2.image.sprite = selected;
			level3.image.sprite = UnSelected;
			level4.image.sprite = UnSelected;
			level5.image.sprite = UnSelected;
			level6.image.sprite = UnSelected;
			level7.image.sprite = UnSelected;
			level8.image.sprite = UnSelected;
		}else if(CurrentLevel == "level11")
		{
			if(PlayerPrefs.GetInt("level11")!=1){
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

		}else if(CurrentLevel == "level12")
		{
			if(PlayerPrefs.GetInt("level12")!=1){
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

		}else if(CurrentLevel == "level13")
		{
			if(PlayerPrefs.GetInt("level13")!=1){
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
		}else if(CurrentLevel == "level14")
		{
			if(PlayerPrefs.GetInt("level14")!=1){
				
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

		}else if(CurrentLevel == "level15")
		{
			if(PlayerPrefs.GetInt("level15")!=1){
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

		}else if(CurrentLevel == "level16")
		{
			if(PlayerPrefs.GetInt("level16")!=1){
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
			// Any other name, such as an unset NextLevel or a career level, falls back to level9.
			SelectScene("level9");
		}
	}
	
	public void DisplayLoading ()
	{	
		// The overlay appears first so it covers the screen during the interstitial and the wait.
		LoadingDialogue.gameObject.SetActive(true);
		AdsManager.Instance.ShowInterstitail();		
		// Invoke's 4-second delay runs on scaled time, so setting timeScale to 1 next is what lets
		// LoadLevel fire.
		Invoke("LoadLevel", 4);
		Time.timeScale = 1;
			
	}
	public void LoadLevel()
	{
		// Loads by name, so the scenes must be named exactly level9 to level16, as SelectScene
		// stores them.
		Application.LoadLevel(CurrentLevel);
	}
	
	public void Back()
	{
		Application.LoadLevel("ModeSelection");
	}
	
}
