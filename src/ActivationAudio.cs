/*
 * Shows and toggles the saved audio setting: a stored 1 means audio off, and any other value,
 * including an unset key that reads as 0, means on.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ActivationAudio : MonoBehaviour
{
    public Text Bro;

    void Update()
    {
        if (PlayerPrefs.GetInt("activation_audio") == 1)
        {
            Bro.text = "Audio (Off)";
        }
        else
        {
            Bro.text = "Audio (On)";
        }
    }

    public void OnRightPointerClick()
    {
        if (PlayerPrefs.GetInt("activation_audio") == 1)
        {
            PlayerPrefs.SetInt("activation_audio", 0);
        }
        else
        {
            PlayerPrefs.SetInt("activation_audio", 1);
        }
    }
}
