using UnityEngine;

/// <summary>
/// Placeholder with no behaviour; Die is empty and destroys nothing.
/// </summary>
public class destroyself : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void Die () {
	}
}
