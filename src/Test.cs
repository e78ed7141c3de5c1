/*
 * Logs the piece count when a string without commas is split on commas, which is 1.
 */
using UnityEngine;

public class Test : MonoBehaviour {

    private void Start()
    {
        string texte = "bidou";
        Debug.Log(texte.Split(',').Length);
    }
}
