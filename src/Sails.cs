using UnityEngine;

/// <summary>
/// Empty marker that MillRotation uses to find the sails child.
/// </summary>
public class Sails : MonoBehaviour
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
