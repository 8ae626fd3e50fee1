/*
 * Keeps the camera distance units behind and height above a target, easing toward the target's yaw
 * and height each LateUpdate. The target is found by the "Player" tag half a second after Start;
 * until then LateUpdate returns at once.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SmoothFollow2 : MonoBehaviour
    {
        // The target we are following
        [SerializeField]
        private Transform target;
        [SerializeField]
        private float rotationDamping;
        [SerializeField]
        private float heightDamping;
        [SerializeField]
        private float distance = 10.0f;

        [SerializeField]
        private float height = 5.0f;


        // Use this for initialization
        void Start() 
        {
		Invoke("FindTarget",0.5f);
	}

	void LateUpdate()
	{

	if (!target)
        		return;

	float wantedRotationAngle = target.eulerAngles.y;
	float wantedHeight = target.position.y + height;
	float currentRotationAngle = transform.eulerAngles.y;
	float currentHeight = transform.position.y;

	// The lerp factor is damping × deltaTime, e.g. 3 × 0.02 s closes 6% of the gap per frame;
	// damping 0 never moves.
	currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
	currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        transform.position =  target.position;
	// Steps back along the eased yaw, not the target's own facing.
	transform.position -= currentRotation * Vector3.forward * distance;
	transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
	transform.LookAt(target);

	}


	public void FindTarget()
	{

	target=GameObject.FindGameObjectWithTag("Player").transform;

	}
    }
}
