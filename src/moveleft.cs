using UnityEngine;

public class moveleft : MonoBehaviour
{
    public int movementSpeed;

    // Use this for initialization
    void Start()
    {
        // Writes 5 on every start, overwriting any stored speed before it is read back.
        PlayerPrefs.SetInt("speed", 5);
        movementSpeed = PlayerPrefs.GetInt("speed");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
