using UnityEngine;

/// <summary>
/// Makes Unity add an AudioSource, so the GetComponent call below has one to find.
/// </summary>
[RequireComponent(typeof(AudioSource))]

public class playCrowd : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        AudioSource audio = this.GetComponent<AudioSource>();
        audio.Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
