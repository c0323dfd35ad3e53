using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// On Android the back button reports as KeyCode.Escape.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
		}
	
	}
}
