/*
 * Sets the PlayerPrefs key bike4 to 1 on each enable; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel9 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnEnable()
    {
        PlayerPrefs.SetInt("bike4", 1);
    }
}
