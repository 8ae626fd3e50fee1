using UnityEngine;

public class CcarCollision : MonoBehaviour {

	public GameObject GP_Manager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any contact fails the level, whatever the other object is.
	/// </summary>
	void OnCollisionEnter (Collision collision) 
	{
		GP_Manager.GetComponent<GamePlayManager>().LevelFailed();
	}
}
