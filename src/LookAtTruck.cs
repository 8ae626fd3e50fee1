/*
 * Turns this object each frame toward the object tagged "Truck", using its own height so it only
 * yaws.
 */
using UnityEngine;

public class LookAtTruck : MonoBehaviour {

	public GameObject target;
	Vector3 targetPoint;
	Quaternion targetRotation;

	void Start () 
	{
		target=GameObject.FindWithTag("Truck");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		Vector3 targetCamPosition= new Vector3(target.transform.position.x,transform.position.y,target.transform.position.z);

		transform.LookAt(targetCamPosition);
	}
}
