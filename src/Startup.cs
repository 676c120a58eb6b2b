using UnityEngine;

public class Startup : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // Hidden and locked so the mouse drives the look.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }
	
	// Update is called once per frame
	void Update ()
	{
	    
	}
}
