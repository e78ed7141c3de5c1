/*
 * Sets every Image on this object and its children to one of three sprites, showing whether the
 * current mode's letter-removal option is usable.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageRetirerLettresStart : MonoBehaviour
{
    public Sprite ImageOK;
    public Sprite ImageInterdit;
    public Sprite ImageFaux;
    Image[] images;

    // Start is called before the first frame update
    void Start()
    {
        images = gameObject.GetComponentsInChildren<Image>();

        // The key suffix is "region" lowercased, for example "kanto". Flag 1 with at least 20
        // pokedollars shows ImageOK, and flag 0 shows ImageInterdit at any balance. Anything else,
        // such as flag 1 with 15, shows ImageFaux.
        if (PlayerPrefs.GetInt("pokedollars") >= 20 && PlayerPrefs.GetInt("activation_enlever_lettres_" + PlayerPrefs.GetString("region").ToLower()) == 1)
        {
            foreach (Image image in images)
            {
                image.sprite = ImageOK;
            }
        } else if (PlayerPrefs.GetInt("activation_enlever_lettres_" + PlayerPrefs.GetString("region").ToLower()) == 0)
        {
            foreach (Image image in images)
            {
                image.sprite = ImageInterdit;
            }
        } else
        {
            foreach (Image image in images)
            {
                image.sprite = ImageFaux;
            }
        }
    }
}
