/*
 * On click, stores this object's region and resets menu_effacer_donnees to 0, but only when the
 * region actually changes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChangerRegion : MonoBehaviour
{
    public string region;

    public void OnRightPointerClick()
    {
        if (region != PlayerPrefs.GetString("region"))
        {
            PlayerPrefs.SetString("region", region);

            PlayerPrefs.SetInt("menu_effacer_donnees", 0);
        }
    }
}
