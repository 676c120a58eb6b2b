/*
 * Each stopper destroys itself when the player enters its trigger and starts the parent mill
 * turning if it is still. A static counter shared by all stoppers sends the player flying away on
 * the fourth removal.
 */
using UnityEngine;

public class Stopper : MonoBehaviour
{
     Rigidbody rb;
    static int RodsRemoved;
    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            var m = GetComponentInParent<MillRotation>();
            if (!m.IsRotating)
                m.StartRotation();
            Destroy(gameObject);
            RodsRemoved++;

            if (RodsRemoved == 4)
            {
                GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().FlyAway();
            }

        }
    }
}
