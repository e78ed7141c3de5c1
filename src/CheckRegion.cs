/*
 * Shows a checked or unchecked sprite on every child Image, depending on whether the saved region
 * equals this object's region, and redraws only when the saved region changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckRegion : MonoBehaviour
{
    public string region;
    string derniere_region;
    public Sprite ImageCheck;
    public Sprite ImageNonCheck;

    Image[] images;

    void Start()
    {
        images = gameObject.GetComponentsInChildren<Image>();
        // Starting empty means an unset region, read as an empty string, triggers no redraw, so
        // the children keep their original sprites.
        derniere_region = string.Empty;
    }

    void Update()
    {
        if (derniere_region != PlayerPrefs.GetString("region"))
        {
            derniere_region = PlayerPrefs.GetString("region");

            if (PlayerPrefs.GetString("region") == region)
            {
                foreach (Image image in images)
                {
                    image.sprite = ImageCheck;
                }
            }
            else
            {
                foreach (Image image in images)
                {
                    image.sprite = ImageNonCheck;
                }
            }
        }
    }
}
