/*
 * Starts a helicopter cutscene when the player enters. It hides c1 and c3, shows the side panel,
 * makes the player's rigidbody heavy with high drag, parents the player under the helicopter, and
 * sets the animator's anim2 flag. After 1.5 seconds a coroutine turns on the cutscene camera and
 * disables the player's Camera. It also sets a one-time PlayerPrefs flag for each control scheme
 * (joystick, buttons, tilt) stored as 1, so more than one flag can be set.
 */
using RAIN;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;
public class cutsceneandstopingplayerscript : MonoBehaviour
{
    public GameObject cutscenecamera;
    public GameObject playercamera;
    public Animator anim;
    public GameObject c1;
    public GameObject c3;
    public GameObject parenthelicopter;
    public GameObject sidepanel;
    
    void Start()
    {
        // The cutscene camera and side panel start hidden, so they only appear when the trigger
        // fires.
        cutscenecamera.SetActive(false);
        sidepanel.SetActive(false);
    }

    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player")
        {
            c1.SetActive(false);
            c3.SetActive(false);
            sidepanel.SetActive(true);
            other.GetComponent<Rigidbody>().mass = 5000;
            other.GetComponent<Rigidbody>().drag = 7;
            other.transform.parent = parenthelicopter.transform;
            StartCoroutine(waittoswitchcamera());
            anim.SetBool("anim2", true);
            Debug.Log("working");
        }
        if (other.tag == "Player")
        {
            if (PlayerPrefs.GetInt("joystick") == 1)
            {
                Debug.Log("working1111111111111111111111111111");
                PlayerPrefs.SetInt("onetimejoystick",1);
            }
            if (PlayerPrefs.GetInt("buttons") == 1)
            {
                Debug.Log("working2222222222222222222222222");
                PlayerPrefs.SetInt("onetimebuttons", 1);
            }
            if (PlayerPrefs.GetInt("tilt") == 1)
            {
                Debug.Log("working3333333333333333333333333");
                PlayerPrefs.SetInt("onetimetilt", 1);
            }
        }
    }
    IEnumerator waittoswitchcamera()
    {
        yield return new WaitForSeconds(1.5f);
        cutscenecamera.SetActive(true);
        // Only the Camera component is disabled, so the player camera object and its other
        // components stay active.
        playercamera.GetComponent<Camera>().enabled = false;
    }
}
