/*
 * When the player enters, turns on a pickup sound object, switches it off after 1.5 seconds, and
 * then deactivates the checkpoint itself one second later.
 */
using RAIN;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
public class checkpointsoundtrigegrscript : MonoBehaviour
{
    public GameObject pickupsound;
    void Start()
    {
    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Debug.Log("kam nhe karta");
            pickupsound.SetActive(true);
            StartCoroutine(waittodisablesound());
        }
    }
    IEnumerator waittodisablesound()
    {
        yield return new WaitForSeconds(1.5f);
        pickupsound.SetActive(false);
        yield return new WaitForSeconds(1f);
        // Runs 2.5 seconds (1.5 + 1) after entry, and deactivating the checkpoint stops it from
        // firing again.
        this.gameObject.SetActive(false);
    }
}
