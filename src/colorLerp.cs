using UnityEngine;

/// <summary>
/// lerpedColor is never changed, because Update is empty.
/// </summary>
public class colorLerp : MonoBehaviour {
	public Color lerpedColor = Color.white;

	// Update is called once per frame
	void Update () {
	
	}
}
