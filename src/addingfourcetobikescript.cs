/*
 * Pushes the player's rigidbody along world X by thrust on every physics step the player stays
 * inside this trigger.
 */
using RAIN;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
public class addingfourcetobikescript : MonoBehaviour
{
    private Rigidbody rb;
    public float thrust;
    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            // Because an impulse is added on each stay step, the speed gained grows with the time
            // spent inside, and a negative thrust pushes toward -X.
            other.GetComponent<Rigidbody>().AddForce(thrust, 0, 0, ForceMode.Impulse);
            Debug.Log("force");
        }
    }
}
