/*
 * Writes 1 under the PlayerPrefs key bike7 each time this component is enabled; Start and Update
 * are empty.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;

public class forlevel11 : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    void OnEnable()
    {
        PlayerPrefs.SetInt("bike7", 1);
    }
}
