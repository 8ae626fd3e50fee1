/*
 * Shows the loading image once four Body-tagged trigger entries have been counted. Any Body exit
 * hides the image and empties its fill.
 */
using UnityEngine;
using UnityEngine.UI;
public class parkingColliders : MonoBehaviour {

	/// <summary>
	/// This field is static, so every instance shares one count, and each instance's Start resets
	/// it to 0.
	/// </summary>
	public static int SidesCount;
	public GameObject loadingImage;
	// Use this for initialization
	void Start () {
	
		SidesCount = 0;
		
}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other)
	{	
		if (other.tag == "Body")
		{
			SidesCount++;
			print("Count When Trigger Entered"+SidesCount);
			if(SidesCount==4){
				print("Completed");
				loadingImage.SetActive(true);
			}
		}
		
		
	}	
	void OnTriggerExit(Collider other)
	{	
		if (other.tag == "Body")
		{
			SidesCount--;	
			print("Count When Trigger Exit"+SidesCount);
			loadingImage.SetActive(false);
			loadingImage.GetComponent<Image>().fillAmount=0;
		}
	
	}
}
