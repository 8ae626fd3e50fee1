using UnityEngine;
using UnityStandardAssets.Utility;

public class SlowmotionCamera : MonoBehaviour {

	public GameObject target;

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (GamePlayManager.failed) 
		{
			// Sinks 2 units per scaled second; stops while time scale is 0.
			transform.position+=Vector3.down*Time.deltaTime*2;
		}
	}
}
