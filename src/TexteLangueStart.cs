/*
 * Shows one of two texts set in the inspector in a UI Text; the English one unless the saved
 * language is exactly "French".
 */
using UnityEngine;
using UnityEngine.UI;

public class TexteLangueStart : MonoBehaviour {

    public string texte_francais;
    public string texte_anglais;
    public Text Bro;

	// Use this for initialization
	void Start () {

        // Turns a typed backslash-n into a real line break.
        texte_francais = texte_francais.Replace("\\n", "\n");
        texte_anglais = texte_anglais.Replace("\\n", "\n");

        if (PlayerPrefs.GetString("langue") != "French")
        {
            Bro.text = texte_anglais;
        }
        else
        {
            Bro.text = texte_francais;
        }
    }
}
