/*
 * Stores 1 under the PlayerPrefs key bike2 when this component is enabled.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel6 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnEnable()
    {
        // Any earlier value under this key is replaced by 1.
        PlayerPrefs.SetInt("bike2", 1);
    }
}
