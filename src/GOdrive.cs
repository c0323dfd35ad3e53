using UnityEngine;

/// <summary>
/// Moves the car; GUIDEdrive sets topSpeedMPH, Thrust and Steering every frame.
/// </summary>
public class GOdrive : MonoBehaviour {
	public float topSpeedMPH = 33f;
	public float Thrust;
	public float Steering;

	// Update is called once per frame
	void Update () {
		// Thrust is in mph, capped at the top speed either way; 1 mph is 0.44704 m/s.
		float speed = Mathf.Clamp(Thrust, -topSpeedMPH, topSpeedMPH);
		transform.position += transform.forward * (speed * 0.44704f * Time.deltaTime);
		// The turn grows with speed, so a stopped car does not turn.
		transform.RotateAround(transform.position, transform.up, Steering * speed * 3f * Time.deltaTime);
	}
}
