/*
 * Plays the attached AudioSource once at Start, and only when the saved audio flag reads 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AudioVictoire : MonoBehaviour
{

    void Start()
    {
        if (PlayerPrefs.GetInt("activation_audio") == 0)
        {
            GetComponent<AudioSource>().Play();
        }
    }

}
