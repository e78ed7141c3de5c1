/*
 * Builds a scrambled pool of 12 letters for the chosen name when the scene starts, and exposes it
 * to other scripts through the static Instance. Start reads the saved region and language and
 * takes the name and its letter string from two comma-separated saved lists at the same index. It
 * can mask the extra letters with '@', then draws 12 characters at random without replacement.
 * GetLettresPokemon only returns the result, so it yields an empty string until Start has run.
 */
using UnityEngine;


public class Shuffle : MonoBehaviour {

    /// <summary>
    /// Letter pool being drawn from; it loses one character on each draw.
    /// </summary>
    string pokemon_a_melanger;
    /// <summary>
    /// Collects the drawn characters in the order they were drawn.
    /// </summary>
    string lettres_resultat_final = string.Empty;
    string pokemon_a_melanger_tmp = string.Empty;
    string pokemon_choisi;
    string lettres_mix;

    /// <summary>
    /// Set by Start, so it is null before then; if several instances exist, the last one to start
    /// wins.
    /// </summary>
    public static Shuffle Instance;
     
   // Use this for initialization
	void Start () {

        Instance = this;

        // A region value other than the five listed leaves both strings null.
        if (PlayerPrefs.GetString("region") == "Tout")
        {
            if (PlayerPrefs.GetString("langue") == "French")
            {

                // Saved indices are 1-based, hence the - 1; both lists must share one order so
                // that the same index gives a name and its letters.
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout") - 1];
            }
            else
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout") - 1];
            }
        }

        else if (PlayerPrefs.GetString("region") == "Kanto")
        {
            if (PlayerPrefs.GetString("langue") == "French")
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto") - 1];
            }
            else
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto") - 1];
            }
        }

        else if (PlayerPrefs.GetString("region") == "Johto")
        {
            if (PlayerPrefs.GetString("langue") == "French")
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto") - 1];
            }
            else
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto") - 1];
            }
        }

        else if (PlayerPrefs.GetString("region") == "Hoenn")
        {
            if (PlayerPrefs.GetString("langue") == "French")
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn") - 1];
            }
            else
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn") - 1];
            }
        }

        else if (PlayerPrefs.GetString("region") == "Sinnoh")
        {
            if (PlayerPrefs.GetString("langue") == "French")
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh") - 1];
            }
            else
            {
                pokemon_a_melanger = PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh") - 1];
                pokemon_choisi = PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh") - 1];
            }
        }


        // The key is built from the lowercased region, such as "activation_enlever_lettres_kanto";
        // an unset key reads as 0 and so takes this branch.
        if (PlayerPrefs.GetInt("activation_enlever_lettres_" + PlayerPrefs.GetString("region").ToLower()) == 0)
        {

            // Keeps only the letters after the name's length, so the letter string must be at
            // least as long as the name; e.g. a 7-letter name in a 12-letter string leaves 5 extra
            // letters.
            lettres_mix = pokemon_a_melanger.Substring(pokemon_choisi.Length, pokemon_a_melanger.Length - pokemon_choisi.Length);


            for (int i = 0; i < lettres_mix.Length; ++i)
            {
                pokemon_a_melanger_tmp += "@";
            }

            // Continuing the example, the pool becomes the 7-letter name followed by "@@@@@",
            // which still has 12 characters.
            pokemon_a_melanger = pokemon_choisi + pokemon_a_melanger_tmp;
        }      

            // Each pass draws one character and removes it from the pool, so the pool must hold at
            // least 12 characters or the last draws index an empty string.
            for (int j = 0; j < 12; j++)
            {

                int longueur = pokemon_a_melanger.Length;

                // The integer Random.Range excludes its upper bound, so the index always falls
                // within the current pool.
                char lettre = pokemon_a_melanger[UnityEngine.Random.Range(0, longueur)];

                lettres_resultat_final += lettre.ToString();

                bool found = false;
                string lettres_restantes = string.Empty;

                // Drops only the first occurrence of the drawn character; with "abca" and the last
                // 'a' drawn, the pool becomes "bca".
                for (int x = 0; x < longueur; x++)
                {
                    if (pokemon_a_melanger[x] == lettre && !found)
                    {
                        found = true;
                        continue;
                    }

                    lettres_restantes += pokemon_a_melanger[x];
                }
                pokemon_a_melanger = lettres_restantes;

            }
        
    
    }
	
	/// <summary>
	/// Returns the 12 characters drawn in Start.
	/// </summary>
	public string GetLettresPokemon () {
        return lettres_resultat_final;
    }
}
