using UnityEngine;

public class rotator : MonoBehaviour {

	// Use this for initialization
    void Awake ()
    {
        
	}
	
	// Update is called once per frame
	void Update () {

        // One degree per frame about its own up axis, so spin speed follows frame rate.
        transform.RotateAround(transform.position, transform.up, 1f);
        
    }
}
