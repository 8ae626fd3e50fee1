/*
 * Counts trigger entries in the static SidesCount and shows loadingImage when it reaches exactly
 * four; each exit decrements the count, hides the image and empties its fill.
 */
using UnityEngine;
using UnityEngine.UI;
public class PracticeparkingColliders : MonoBehaviour {

	public static int SidesCount=0;
	public GameObject loadingImage;

	// Use this for initialization
	void Start () 
	{
		SidesCount=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnTriggerEnter(Collider other)
	{

		SidesCount+=1;
			if (SidesCount==4) 
		{
			loadingImage.SetActive (true);
		}
	
	}

	void OnTriggerExit(Collider other)
	{
		SidesCount-=1;
		print("Count When Trigger Exit"+SidesCount);
		loadingImage.SetActive(false);
		loadingImage.GetComponent<Image>().fillAmount=0;
	}





}
