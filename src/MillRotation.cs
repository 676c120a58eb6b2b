using UnityEngine;

/// <summary>
/// Spins its child Sails while rotating; until then the sails only twitch a few degrees.
/// </summary>
public class MillRotation : MonoBehaviour
{
    Transform sails;
    float currentRotation;

	// Use this for initialization
	void Start ()
	{
	    sails = GetComponentInChildren<Sails>().gameObject.transform;
	}
	
	// Update is called once per frame
	void Update()
	{
	    if (IsRotating)
	    {
            sails.Rotate(new Vector3(0, 1, 0), Time.deltaTime * 400f);
	    }
        else
        {
            var r = Time.deltaTime*10f*Random.value;
            // Random sign, so the twitch drifts both ways at up to 10 degrees per second.
            r *= Random.value < 0.5f ? 1 : -1;
            sails.Rotate(new Vector3(0, 1, 0), r);
            currentRotation += r;

            var max = 2f;
            if (currentRotation < -max || currentRotation > max)
            {
                // Past either bound, the total twitch is clamped to it, e.g. 2.3 turns back 0.3.
                if (currentRotation < 0) max = -max;
                sails.Rotate(new Vector3(0, 1, 0), -(currentRotation - max));
                currentRotation += -(currentRotation - max);
            }

        }
    }

    public bool IsRotating { get; private set; }

    public void StartRotation()
    {
        IsRotating = true;
        GetComponentInChildren<AudioSource>().mute = false;
    }
}
