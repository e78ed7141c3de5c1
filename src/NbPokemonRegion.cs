/*
 * Sets a label to a region's name followed by its saved found count over a fixed total, chosen by
 * the inspector-set region string. Only the all-regions label is translated, and an unrecognised
 * region leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class NbPokemonRegion : MonoBehaviour
{
    public Text Bro;
    public string region;

    // Use this for initialization
    void Start ()
    {
		if(region=="Tout")
		{
            if(PlayerPrefs.GetString("langue")=="French")
                Bro.text="Tout ("+PlayerPrefs.GetInt("nb_pokemons_tout")+"/493)";
            else
                Bro.text="All ("+PlayerPrefs.GetInt("nb_pokemons_tout")+"/493)";
		}
		else if(region=="Kanto")
		{
			Bro.text="Kanto ("+PlayerPrefs.GetInt("nb_pokemons_kanto")+"/151)";
		}
		else if(region=="Johto")
		{
			Bro.text="Johto ("+PlayerPrefs.GetInt("nb_pokemons_johto")+"/100)";
		}
		else if(region=="Hoenn")
		{
			Bro.text="Hoenn ("+PlayerPrefs.GetInt("nb_pokemons_hoenn")+"/135)";			
    	}
		else if(region=="Sinnoh")
		{
			Bro.text="Sinnoh ("+PlayerPrefs.GetInt("nb_pokemons_sinnoh")+"/107)";				
    	}
    }
}
