/*
 * Switches which of three camera objects is active, one at a time. FindCameras locates two of them
 * by tag and hides them, so it must run before ChangeCamera. Each ChangeCamera call steps a
 * counter through 1, 2, 3 and swaps the active camera.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class CameraChange : MonoBehaviour
{
	public GameObject SmoothCamera;
	public GameObject WheelCamera;
	public GameObject InnerCamera;
	public int cameraChangeCount;

	// Use this for initialization
	void Start ()
	{
		cameraChangeCount = 0;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	public void FindCameras()
	{
		WheelCamera = GameObject.FindGameObjectWithTag ("WheelCamera");
		InnerCamera = GameObject.FindGameObjectWithTag ("InnerCamera");
		WheelCamera.SetActive (false);
		InnerCamera.SetActive (false);
	}
	public void ChangeCamera()
	{
		cameraChangeCount++;
		// The count starts at 0 in Start, so the fourth call wraps to 1 and the cycle repeats.
		if (cameraChangeCount > 3) {
			cameraChangeCount = 1;
		}
		switch (cameraChangeCount) {
		case 1:
			SmoothCamera.SetActive (false);
			WheelCamera.SetActive (true);
			break;
		case 2:
			WheelCamera.SetActive (false);
			InnerCamera.SetActive (true);
			break;
		case 3:
			InnerCamera.SetActive (false);
			InnerCamera.SetActive (false);
			SmoothCamera.SetActive (true);
			break;

		}
	}
}
