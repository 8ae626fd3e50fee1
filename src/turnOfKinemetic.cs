using UnityEngine;

public class turnOfKinemetic : MonoBehaviour {


	// Use this for initialization
	void Start () {
		// The body stays kinematic for the first 0.5 seconds of scaled time, then physics takes
		// over.
		Invoke ("TurnOfKinemetic",0.5f);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void TurnOfKinemetic()
	{
				gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
