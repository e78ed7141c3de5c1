using UnityEngine;
using UnityEngine.UI;

public class CheckLangue : MonoBehaviour {

    public string langue;
    string derniere_langue;
    public Sprite ImageCheck;
    public Sprite ImageNonCheck;

    Image[] images;

    void Start()
    {
        images = gameObject.GetComponentsInChildren<Image>();
        derniere_langue = null;
    }

    void Update () {

        // Sprites are redrawn only when the stored language changes. derniere_langue starts null,
        // so the first Update always draws them, even with no saved language.
        if (derniere_langue != PlayerPrefs.GetString("langue"))
        {
            derniere_langue = PlayerPrefs.GetString("langue");

            // An exact match marks this option. Otherwise the English option is marked for every
            // stored language except French.
            if (PlayerPrefs.GetString("langue") == langue)
            {
                foreach (Image image in images) {
                    image.sprite = ImageCheck;
                }
            }
            // Permet de set les options par défaut dans le cas où le joueur utilise une langue autre que le français
            // et que sa langue n'a pas encore été importée
            else if (langue == "English" && PlayerPrefs.GetString("langue") != "French")
            {
                foreach (Image image in images) {
                    image.sprite = ImageCheck;
                }
            }
            else
            {
                foreach (Image image in images) {
                    image.sprite = ImageNonCheck;
                }
            }
        }
    }
}
