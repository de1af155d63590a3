/*
 * Stores 1 under the PlayerPrefs key bike1 when this component is enabled.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel3script : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnEnable()
    {
        // Repeated enables rewrite the same value, leaving it unchanged.
        PlayerPrefs.SetInt("bike1", 1);
    }
}
