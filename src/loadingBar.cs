using UnityEngine;
using UnityEngine.UI;
public class loadingBar : MonoBehaviour {
public GameObject G_Manager;
	// Use this for initialization
	void Start () {
				
		
				
				
	}
	
	// Update is called once per frame
	void Update () {
		// fillAmount is clamped to 0..1 and rises by 0.4 per second, so an empty bar is full after
		// 2.5 seconds.
		gameObject.GetComponent<Image> ().fillAmount += Time.deltaTime * 0.4f;
		if (gameObject.GetComponent<Image> ().fillAmount == 1) {
			G_Manager.GetComponent<GamePlayManager>().LevelComplete();
		}
	}
}
