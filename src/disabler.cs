using UnityEngine;

/// <summary>
/// Placeholder with no behaviour; Start and Update are both empty.
/// </summary>
public class disabler : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
