using UnityEngine;

/// <summary>
/// Both hooks are empty, so attaching this changes nothing at runtime.
/// </summary>
public class redconfettispawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
