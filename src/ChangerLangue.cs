/*
 * On click, stores this object's language and resets menu_effacer_donnees to 0, but only when the
 * language actually changes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChangerLangue : MonoBehaviour
{
    public string langue;

    public void OnRightPointerClick()
    {
        if (langue != PlayerPrefs.GetString("langue"))
        {
            PlayerPrefs.SetString("langue", langue);

            PlayerPrefs.SetInt("menu_effacer_donnees", 0);
        }
    }
}
