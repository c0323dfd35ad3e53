using UnityEngine;
using UnityEngine.UI;


public class bouncetoGarage : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Loads as soon as this scene starts. "garage" must be in the build settings.
		Application.LoadLevel ("garage");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
