/*
 * Makes the player's rigidbody heavier and adds drag while it is inside this trigger, then sets
 * fixed values again when the player leaves.
 */
using RAIN;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
public class addingmasstoplayer : MonoBehaviour
{
    private Rigidbody rd;
    public float amountofmass=8000;
    public float amountofdrag;
    void Start()
    {
    }

    void Update()
    {
    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            // Written on every stay step, so these values are applied again even if something else
            // changes them while the player is inside.
            other.GetComponent<Rigidbody>().mass = amountofmass;
            other.GetComponent<Rigidbody>().drag = amountofdrag;
            Debug.Log("working");
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // Exit always writes a mass of 2000 and zero drag, not the values the player had when
            // it entered.
            other.GetComponent<Rigidbody>().mass = 2000;
            other.GetComponent<Rigidbody>().drag = 0;
        }
    }
}
