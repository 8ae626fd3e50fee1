/*
 * Fills this object's Image by 0.4 per second, which takes about 2.5 seconds from empty. Once
 * full, it hides the current point and itself and activates the next point.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingBarPractice : MonoBehaviour {

	public GameObject CurrentPoint;
	public GameObject NextPoint;
	void Start () {
				
				
				
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Image> ().fillAmount += Time.deltaTime * 0.4f;
		if (gameObject.GetComponent<Image> ().fillAmount == 1) {
			CurrentPoint.SetActive(false);
			gameObject.SetActive(false);
			NextPoint.SetActive(true);
		}
	}
}
