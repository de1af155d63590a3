/*
 * Writes 1 under the PlayerPrefs keys bike5 and bike6 each time this component is enabled; Start
 * and Update do nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel10 : MonoBehaviour
{
    
    void Start()
    {

    }


    void Update()
    {

    }
    void OnEnable()
    {
        PlayerPrefs.SetInt("bike5", 1);
        PlayerPrefs.SetInt("bike6", 1);
    }
}
