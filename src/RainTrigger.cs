/*
 * Turns the rain object on or off when the player enters this trigger, depending on rainOn, so one
 * zone can start rain and another can stop it.
 */
using RAIN;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
public class RainTrigger : MonoBehaviour
{
    public GameObject rainTrigger;
    public bool rainOn;
    void Start()
    {
    }

    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {

        // Only colliders tagged Player count; anything else entering leaves the rain unchanged.
        if (other.gameObject.tag == "Player")
        {
            if (rainOn)
            {
                rainTrigger.SetActive(true);
            }
            else
            {
                rainTrigger.SetActive(false);
            }

        }
    }
}
