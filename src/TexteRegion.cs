using UnityEngine;
using UnityEngine.UI;

public class TexteRegion : MonoBehaviour {

    public Text Bro;
	string region_affichee;
    public bool region_terminee;
	// Use this for initialization
	void Start () {

        // Si la region de debut est toutes les regions : 
        // affecter comme texte du dessus : region_affichee avec All

        if ((PlayerPrefs.GetString("region") == "Tout") && PlayerPrefs.GetString("langue") != "French")
        {
            region_affichee = "All";
        }
        else
        {
            region_affichee = PlayerPrefs.GetString("region");
        }

        // Set in the Inspector; brackets mark a region not yet finished.
        if (region_terminee)
        {
            Bro.text = region_affichee;
        }
        else
        {
            Bro.text = "(" + region_affichee + ")";
        }
    }
}
