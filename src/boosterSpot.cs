/*
 * Draws a translucent unit cube gizmo at the object's position.
 */
using UnityEngine;

public class boosterSpot : MonoBehaviour {

	void OnDrawGizmos() {
		Gizmos.color = new Color(1, 2, 2, 0.5F);
		Gizmos.DrawCube(transform.position, Vector3.one);
	}
}
