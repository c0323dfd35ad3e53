using UnityEngine;

/// <summary>
/// Placeholder with no behaviour; marks a spot only by its own transform.
/// </summary>
public class flagSpawnSpot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
