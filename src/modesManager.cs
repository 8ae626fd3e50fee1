/*
 * Mode picker screen. Practice, Career and TimeTrial each save the choice under the mode
 * preference, enable Next and show only that mode's marker. Next then reads the preference back
 * and opens the matching scene. Escape and Back return to MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class modesManager : MonoBehaviour
{
	public GameObject practiceSelected;
	public GameObject CareerSelected;
	public GameObject TimeTrialSelected;
	public Button next;
	void Start(){
		AdsManager.Instance.HideLargeNative();	
	}


    void Update()
    {

		 if (Input.GetKeyDown(KeyCode.Escape))
		 {
				 	Application.LoadLevel("MainMenu");
		 }




    }

	
	public void Practice ()
	{
		PlayerPrefs.SetString ("mode","practice");
		// Next becomes usable only once one of the three modes has been picked.
		next.interactable = true;
		practiceSelected.SetActive (true);
		CareerSelected.SetActive (false);
		TimeTrialSelected.SetActive (false);
	}
	
	public void Career ()
	{
		PlayerPrefs.SetString ("mode","Career");
		next.interactable = true;
		practiceSelected.SetActive (false);
		CareerSelected.SetActive (true);
		TimeTrialSelected.SetActive (false);
	}

	public void TimeTrial ()
	{

		PlayerPrefs.SetString ("mode","TimeTrial");
		next.interactable = true;
		practiceSelected.SetActive (false);
		CareerSelected.SetActive (false);
		TimeTrialSelected.SetActive (true);
	}

	public void Next ()
	{
			// Reads the mode back from PlayerPrefs, and a missing or unknown value loads nothing.
			if (PlayerPrefs.GetString ("mode") == "practice") {
					Application.LoadLevel ("practice");		
			} else if (PlayerPrefs.GetString ("mode") == "Career") {
					Application.LoadLevel ("levelSelectionCareer");
			} else if (PlayerPrefs.GetString ("mode") == "TimeTrial") {
					Application.LoadLevel ("levelSelectionTimeTrial");
			}
	}
	
	public void Back ()
	{
		Application.LoadLevel ("MainMenu");
	}
	
}
