using UnityEngine;

public class Test : MonoBehaviour {

    private void Start()
    {
        // With no comma, Split yields one element, so this logs 1.
        string bro = "bidou";
        int longueurbro = bro.Split(',').Length;
        Debug.Log(longueurbro);
    }
}
