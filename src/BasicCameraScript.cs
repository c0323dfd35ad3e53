using UnityEngine;

public class BasicCameraScript : MonoBehaviour {

	// The target object for the camera to
	// focus on.
	[SerializeField] private Transform target;


	// Use this for initialization
	void Start () {
	
	}


	// LateUpdate is called once per frame
	void LateUpdate () {

		// Skips the frame with no target so LookAt is never called on a missing transform.
		if(!target)
		{
			return;
		}


		// The camera trails the target's yaw only, so pitch and roll of the car never tilt the
		// view.
		float wantedAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + 2.4f;



		float currentAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// A factor of 4 per second eases the camera toward the target rather than snapping, giving
		// a smoothed chase.
		currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, 4 * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, 4 * Time.deltaTime);


		// Convert the angle into a rotation...
		Quaternion currentRotation = Quaternion.Euler(0, currentAngle, 0);
		
		
		// Set the camera position...
		transform.position = target.position;

		// Places the camera 5 units behind the target along the smoothed heading, before the
		// height is overridden.
		transform.position -= currentRotation * Vector3.forward * 5;



		// Set the height of the camera...
		transform.position = new Vector3 ( 

		                                  transform.position.x,

		                                  currentHeight,

		                                  transform.position.z
		                                  );


		// Always look at target
		transform.LookAt (target);









	}
}
