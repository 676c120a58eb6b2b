/*
 * Scales the child text meshes to the screen width at start, deletes them on the first key press,
 * and quits on Escape. Once FlyAway is called, it waits three seconds, then zeroes the
 * first-person controller's gravity, plays the launch music and lifts the character upward every
 * frame.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Player : MonoBehaviour
{
    private bool removedText;
    // Use this for initialization
    void Start ()
    {
        foreach (var textMesh in GetComponentsInChildren<TextMesh>())
        {
            // The scale grows with screen width, so a 1000-pixel-wide screen gives half scale.
            textMesh.transform.localScale = new Vector3(1, 1, 1) * (Screen.width / 2000f);
        }
        
	}
    public bool FlyingAway { get; private set; }

    public void FlyAway()
    {
        Invoke("FlyAwayImpl", 3);
    }
    void FlyAwayImpl()
    {
        FlyingAway = true;
        GetComponent<FirstPersonController>().m_GravityMultiplier = 0;
        GameObject.Find("LaunchMusic").GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update ()
	{
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();
	    if (!removedText && Input.anyKey)
	    {
            foreach (var textMesh in GetComponentsInChildren<TextMesh>())
            {
                Destroy(textMesh.gameObject);
            }
	        removedText = true;
	    }
        if (FlyingAway)
        {
            GetComponent<CharacterController>().Move(new Vector3(0, 5, 0)*Time.deltaTime);
        }
	}
}
