/*
 * Shows the player's progress as the next entry number over the region total and, on a victory
 * screen, records the win. The label is built before any counter is raised, so it reads the saved
 * count plus one. In a single region, a win raises that region's counter and the overall
 * nb_pokemons_tout. In the all-regions mode it raises the overall counter and picks one region
 * counter from the index saved in dernier_pokemon_tout.
 */
using UnityEngine;
using UnityEngine.UI;


public class TexteScore : MonoBehaviour {

    /// <summary>
    /// Set in the inspector; counters are saved only when this is true.
    /// </summary>
    public bool victoire;
    public Text Bro;

    // Use this for initialization
    void Start()
    {
        // A region value matching none of the five branches leaves the text unchanged and saves
        // nothing.
        if (PlayerPrefs.GetString("region") == "Tout")
        {
            // Example: nb_pokemons_tout at 9 gives "10/493"; an unset counter reads as 0 and gives
            // "1/493".
            Bro.text = (PlayerPrefs.GetInt("nb_pokemons_tout") + 1) + "/493";
            if (victoire)
            {
                PlayerPrefs.SetInt("nb_pokemons_tout", PlayerPrefs.GetInt("nb_pokemons_tout") + 1);

                // The index ranges split the 493 entries into 151, 100, 135 and 107, matching the
                // region totals shown below; an index outside 1 to 493 raises no region counter.
                if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 1 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 151)
                {
                    PlayerPrefs.SetInt("nb_pokemons_kanto", PlayerPrefs.GetInt("nb_pokemons_kanto") + 1);
                }
                else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 152 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 251)
                {
                    PlayerPrefs.SetInt("nb_pokemons_johto", PlayerPrefs.GetInt("nb_pokemons_johto") + 1);
                }
                else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 252 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 386)
                {
                    PlayerPrefs.SetInt("nb_pokemons_hoenn", PlayerPrefs.GetInt("nb_pokemons_hoenn") + 1);
                }
                else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 387 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 493)
                {
                    PlayerPrefs.SetInt("nb_pokemons_sinnoh", PlayerPrefs.GetInt("nb_pokemons_sinnoh") + 1);
                }

            }
        }

        else if (PlayerPrefs.GetString("region") == "Kanto")
        {
            Bro.text = (PlayerPrefs.GetInt("nb_pokemons_kanto") + 1) + "/151";
            if (victoire)
            {
                PlayerPrefs.SetInt("nb_pokemons_kanto", PlayerPrefs.GetInt("nb_pokemons_kanto") + 1);
                // A win in one region also counts toward the all-regions total, so both counters
                // stay in step.
                PlayerPrefs.SetInt("nb_pokemons_tout", PlayerPrefs.GetInt("nb_pokemons_tout") + 1);

            }
        }
        else if (PlayerPrefs.GetString("region") == "Johto")
        {
            Bro.text = (PlayerPrefs.GetInt("nb_pokemons_johto") + 1) + "/100";
            if (victoire)
            {
                PlayerPrefs.SetInt("nb_pokemons_johto", PlayerPrefs.GetInt("nb_pokemons_johto") + 1);
                PlayerPrefs.SetInt("nb_pokemons_tout", PlayerPrefs.GetInt("nb_pokemons_tout") + 1);

            }
        }
        else if (PlayerPrefs.GetString("region") == "Hoenn")
        {
            Bro.text = (PlayerPrefs.GetInt("nb_pokemons_hoenn") + 1) + "/135";
            if (victoire)
            {
                PlayerPrefs.SetInt("nb_pokemons_hoenn", PlayerPrefs.GetInt("nb_pokemons_hoenn") + 1);
                PlayerPrefs.SetInt("nb_pokemons_tout", PlayerPrefs.GetInt("nb_pokemons_tout") + 1);

            }
        }
        else if (PlayerPrefs.GetString("region") == "Sinnoh")
        {
            Bro.text = (PlayerPrefs.GetInt("nb_pokemons_sinnoh") + 1) + "/107";
            if (victoire)
            {
                PlayerPrefs.SetInt("nb_pokemons_sinnoh", PlayerPrefs.GetInt("nb_pokemons_sinnoh") + 1);
                PlayerPrefs.SetInt("nb_pokemons_tout", PlayerPrefs.GetInt("nb_pokemons_tout") + 1);

            }
        }
    }
}
