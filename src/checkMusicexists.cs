using UnityEngine;

public class checkMusicexists : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Empty check; nothing happens whether or not PlayMusic exists.
		if (GameObject.Find("PlayMusic") == null) {

		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
