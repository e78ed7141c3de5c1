/*
 * Shows "+ 2" when passer_pokemon is 1; otherwise it shows "+ 0".
 */
using UnityEngine;
using UnityEngine.UI;

public class TextePokedollarVictoire : MonoBehaviour {

    public Text Bro;
	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("passer_pokemon") == 1)
        {
            Bro.text = "+ 2";
        }
        else
        {
            Bro.text = "+ 0";
            // Sets the flag back to 1, so the next screen shows "+ 2" unless it is cleared again.
            PlayerPrefs.SetInt("passer_pokemon", 1);
        }
    }
}
