/*
 * Sets the PlayerPrefs key bike3 to 1 on each enable; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel7 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnEnable()
    {
        PlayerPrefs.SetInt("bike3", 1);
    }
}
