/*
 * Shows the saved pokedollar count, which reads as 0 when unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextePokedollar : MonoBehaviour
{

    public Text Bro;
    // Use this for initialization
    void Start()
    {
        Bro.text = PlayerPrefs.GetInt("pokedollars").ToString();
    }
}
