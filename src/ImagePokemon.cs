/*
 * Displays the sprite for the current saved number on every Image in this object and its children.
 * On a victory screen it also moves the saved game on to the next number. The number and its
 * folder come from PlayerPrefs according to the "region" key, either one of four regional modes or
 * "Tout", which spans numbers 1 to 493. When victoire is true, Start removes the number from its
 * regional list and from "pokemons_tout", clears that mode's eleven joker keys, and re-enables
 * letter removal. It then draws the next number at random from what remains and adds 2 to
 * "pokedollars" if "passer_pokemon" is 1. The displayed number is kept in a field so other scripts
 * can read it through Instance after the saved one has been replaced.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImagePokemon : MonoBehaviour
{

    /// <summary>
    /// Public flag; only when it is true does Start consume the current number and prepare the next
    /// one, otherwise the script just shows the sprite and leaves PlayerPrefs unchanged.
    /// </summary>
    public bool victoire;
    /// <summary>
    /// Filled in Start with the Image components found on this GameObject and its active children;
    /// all of them receive the same sprite.
    /// </summary>
    Image[] images;
    /// <summary>
    /// Current number read from the mode's PlayerPrefs key; it picks both the resource folder (in
    /// "Tout" mode) and the three-digit file name.
    /// </summary>
    int numero_pokemon;
    /// <summary>
    /// Copy of the displayed number taken before the victory logic overwrites the saved
    /// "dernier_pokemon_*" key with the next draw; GetNumeroPokemonVictoire returns it.
    /// </summary>
    int numero_pokemon_victoire;
    /// <summary>
    /// File name under the region folder, padded with zeros to three characters for numbers below
    /// 100.
    /// </summary>
    string numero_pokemon_chemin;
    /// <summary>
    /// Folder name under "Pokemons"; it stays unassigned when "region" matches none of the five
    /// modes, or in "Tout" mode when the number is outside 1–493.
    /// </summary>
    string region_pokemon;
    /// <summary>
    /// Points to the most recently started instance; it is null until some instance's Start has
    /// run, and a later instance replaces an earlier one.
    /// </summary>
    public static ImagePokemon Instance;

    // Start is called before the first frame update
    void Start()
    {
        // Assigned before any PlayerPrefs work, so the reference is available even if a later step
        // throws.
        Instance = this;

        // GetComponentsInChildren includes the Image on this GameObject itself, not only those on
        // child objects.
        images = gameObject.GetComponentsInChildren<Image>();

        // "Tout" mode keeps one shared current number and derives the folder from its range, while
        // each regional mode has its own saved current number and a fixed folder.
        if (PlayerPrefs.GetString("region") == "Tout")
        {
            // GetInt returns 0 when the key does not exist, and 0 falls in none of the ranges
            // below.
            numero_pokemon = PlayerPrefs.GetInt("dernier_pokemon_tout");

            // Number ranges map to folders: 1–151 Kanto, 152–251 Johto, 252–386 Hoenn and 387–493
            // Sinnoh, so 200 loads from Johto. The victory branch reuses the same ranges to choose
            // which regional list to update.
            if (numero_pokemon >= 1 && numero_pokemon <= 151)
            {
                region_pokemon = "Kanto";
            } else if (numero_pokemon >= 152 && numero_pokemon <= 251)
            {
                region_pokemon = "Johto";
            } else if (numero_pokemon >= 252 && numero_pokemon <= 386)
            {
                region_pokemon = "Hoenn";
            } else if (numero_pokemon >= 387 && numero_pokemon <= 493)
            {
                region_pokemon = "Sinnoh";
            }
        } else if (PlayerPrefs.GetString("region") == "Kanto")
        {
            // Regional modes take the folder from the mode, not from the number, so the saved
            // number is not range-checked here.
            numero_pokemon = PlayerPrefs.GetInt("dernier_pokemon_kanto");
            region_pokemon = "Kanto";
        } else if (PlayerPrefs.GetString("region") == "Johto")
        {
            numero_pokemon = PlayerPrefs.GetInt("dernier_pokemon_johto");
            region_pokemon = "Johto";
        } else if (PlayerPrefs.GetString("region") == "Hoenn")
        {
            numero_pokemon = PlayerPrefs.GetInt("dernier_pokemon_hoenn");
            region_pokemon = "Hoenn";
        } else if (PlayerPrefs.GetString("region") == "Sinnoh")
        {
            numero_pokemon = PlayerPrefs.GetInt("dernier_pokemon_sinnoh");
            region_pokemon = "Sinnoh";
        }

        // Captured at this point because the victory branch below may store a new number under the
        // same key.
        numero_pokemon_victoire = numero_pokemon;

        // Padding examples: 9 gives "009", 45 gives "045", 99 gives "099", and 152 is used as is.
        if (numero_pokemon < 10)
        {
            numero_pokemon_chemin = "00" + numero_pokemon;
        }
        else if (numero_pokemon < 100)
        {
            numero_pokemon_chemin = "0" + numero_pokemon;
        }
        else
        {
            numero_pokemon_chemin = numero_pokemon.ToString();
        }

        // Resources.Load looks under a Resources folder, for example "Pokemons/Kanto/025" for
        // number 25 in Kanto mode. If nothing is found it returns null, and the loop then leaves
        // every Image with no sprite.
        Sprite sprite = Resources.Load<Sprite>("Pokemons/" + region_pokemon + "/" + numero_pokemon_chemin);

        foreach (Image pokemon_image in images)
        {
            pokemon_image.sprite = sprite;
        }

        // The sprite above was loaded from the number before any change. The screen therefore
        // shows the number just completed while the saved state moves on to the next one.
        if (victoire)
        {
            // Every mode updates both the global list and the matching regional list, so a number
            // completed in one mode is not offered again in the other.
            if (PlayerPrefs.GetString("region") == "Tout")
            {
                // enleve le pokemon de la liste globale
                string nouvelle_liste = string.Empty;
                // Lists are stored as comma-separated decimal numbers. An empty string still
                // splits into one empty entry, so taille is at least 1 and the block below always
                // runs.
                int taille = PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length;

                if (taille > 0)
                {
                    for (int i = 0; i < taille; i++)
                    {
                        // The comparison is exact text. Every entry equal to the number is
                        // dropped, duplicates included, while an entry written as "025" or " 25"
                        // is kept. The empty entry from an empty list never matches, so an empty
                        // list is saved back empty.
                        if (PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_tout").ToString())
                        {
                            // Example: with list "4,25,7" and current number 25, this builds
                            // "4,7," before the trailing comma is trimmed.
                            nouvelle_liste += PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    // Drops the trailing comma; when every entry was removed the list is saved
                    // empty.
                    nouvelle_liste = nouvelle_liste.TrimEnd(',');

                    // The shortened list replaces the stored one before the next number is drawn
                    // from it below, so the completed number cannot be drawn again.
                    PlayerPrefs.SetString("pokemons_tout", nouvelle_liste);
                }

                // enleve le pokemon de la liste de sa region
                if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 1 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 151)
                {
                    string nouvelle_liste_region = string.Empty;
                    // Same filtering as the global list, applied to "pokemons_kanto" and matched
                    // against the shared "Tout" number.
                    int taille_region = PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })
                .Length;

                    if (taille_region > 0)
                    {
                        for (int i = 0; i < taille_region; i++)
                        {
                            if (PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_tout").ToString())
                            {
                                nouvelle_liste_region += PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })[i] + ",";
                            }
                        }

                        nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                        PlayerPrefs.SetString("pokemons_kanto", nouvelle_liste_region);
                    }
                } else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 152 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 251)
                {
                    // Johto counterpart of the Kanto block above, for numbers 152–251.
                    string nouvelle_liste_region = string.Empty;
                    int taille_region = PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })
                .Length;

                    if (taille_region > 0)
                    {
                        for (int i = 0; i < taille_region; i++)
                        {
                            if (PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_tout").ToString())
                            {
                                nouvelle_liste_region += PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })[i] + ",";
                            }
                        }

                        nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                        PlayerPrefs.SetString("pokemons_johto", nouvelle_liste_region);
                    }
                }
                else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 252 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 386)
                {
                    // Hoenn counterpart, for numbers 252–386.
                    string nouvelle_liste_region = string.Empty;
                    int taille_region = PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })
                .Length;

                    if (taille_region > 0)
                    {
                        for (int i = 0; i < taille_region; i++)
                        {
                            if (PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_tout").ToString())
                            {
                                nouvelle_liste_region += PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })[i] + ",";
                            }
                        }

                        nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                        PlayerPrefs.SetString("pokemons_hoenn", nouvelle_liste_region);
                    }
                }
                else if (PlayerPrefs.GetInt("dernier_pokemon_tout") >= 387 && PlayerPrefs.GetInt("dernier_pokemon_tout") <= 493)
                {
                    // Sinnoh counterpart, for numbers 387–493.
                    string nouvelle_liste_region = string.Empty;
                    int taille_region = PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })
                .Length;

                    if (taille_region > 0)
                    {
                        for (int i = 0; i < taille_region; i++)
                        {
                            if (PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_tout").ToString())
                            {
                                nouvelle_liste_region += PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })[i] + ",";
                            }
                        }

                        nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                        PlayerPrefs.SetString("pokemons_sinnoh", nouvelle_liste_region);
                    }
                }

                // remet les jokers a zero pour un nouveau pokemon
                PlayerPrefs.SetString("joker1_tout", string.Empty);
                // Only the "_tout" joker keys are cleared here; the regional modes' joker keys
                // keep their values.
                PlayerPrefs.SetString("joker2_tout", string.Empty);
                PlayerPrefs.SetString("joker3_tout", string.Empty);
                PlayerPrefs.SetString("joker4_tout", string.Empty);
                PlayerPrefs.SetString("joker5_tout", string.Empty);
                PlayerPrefs.SetString("joker6_tout", string.Empty);
                PlayerPrefs.SetString("joker7_tout", string.Empty);
                PlayerPrefs.SetString("joker8_tout", string.Empty);
                PlayerPrefs.SetString("joker9_tout", string.Empty);
                PlayerPrefs.SetString("joker10_tout", string.Empty);
                PlayerPrefs.SetString("joker11_tout", string.Empty);

                // Setting the flag to 1 re-enables the letter-removal option for this mode.
                // ImageRetirerLettresStart builds this key from the lowercased "region" value, so
                // the suffix must stay "tout", "kanto" and so on.
                PlayerPrefs.SetInt("activation_enlever_lettres_tout", 1);

                // donne un nouveau pokemon (un random avec la meme region de joueur)

                //si encore des pokemons on lance le suivant
                if (PlayerPrefs.GetString("pokemons_tout") != string.Empty)
                {
                    // Random.Range with int arguments excludes the upper bound, so Length lets
                    // every entry be drawn.
                    PlayerPrefs.SetInt("dernier_pokemon_tout", int.Parse(PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                [Random.Range(0, PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length)]));
                }

                // recupere 2 pokedollars s'il passe le pokemon
                if (PlayerPrefs.GetInt("passer_pokemon") == 1)
                {
                    // This runs whether or not a next number was drawn. When the list has become
                    // empty, no draw happens and "dernier_pokemon_tout" keeps the completed
                    // number. This script does not reset "passer_pokemon", so the key keeps its
                    // stored value.
                    PlayerPrefs.SetInt("pokedollars", PlayerPrefs.GetInt("pokedollars") + 2);
                }
            } else if (PlayerPrefs.GetString("region") == "Kanto")
            {
                // enleve le pokemon de la liste de sa region
                string nouvelle_liste_region = string.Empty;
                // Regional modes filter their own list first and then the global list, both
                // against the regional current number.
                int taille_region = PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })
                .Length;

                if (taille_region > 0)
                {
                    for (int i = 0; i < taille_region; i++)
                    {
                        // "dernier_pokemon_kanto" still holds the completed number here, because
                        // the new draw happens only after both lists are filtered.
                        if (PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_kanto").ToString())
                        {
                            nouvelle_liste_region += PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_kanto", nouvelle_liste_region);
                }

                // enleve le pokemon de la liste globale
                string nouvelle_liste = string.Empty;
                int taille = PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length;

                if (taille > 0)
                {
                    for (int i = 0; i < taille; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_kanto").ToString())
                        {
                            nouvelle_liste += PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste = nouvelle_liste.TrimEnd(',');

                    // Removing the number from the global list too keeps "Tout" mode from offering
                    // a number already completed in Kanto mode.
                    PlayerPrefs.SetString("pokemons_tout", nouvelle_liste);
                }

                // remet les jokers a zero pour un nouveau pokemon 
                PlayerPrefs.SetString("joker1_kanto", string.Empty);
                // Joker keys are per mode, so only the Kanto set is cleared for the new number.
                PlayerPrefs.SetString("joker2_kanto", string.Empty);
                PlayerPrefs.SetString("joker3_kanto", string.Empty);
                PlayerPrefs.SetString("joker4_kanto", string.Empty);
                PlayerPrefs.SetString("joker5_kanto", string.Empty);
                PlayerPrefs.SetString("joker6_kanto", string.Empty);
                PlayerPrefs.SetString("joker7_kanto", string.Empty);
                PlayerPrefs.SetString("joker8_kanto", string.Empty);
                PlayerPrefs.SetString("joker9_kanto", string.Empty);
                PlayerPrefs.SetString("joker10_kanto", string.Empty);
                PlayerPrefs.SetString("joker11_kanto", string.Empty);

                // Re-enables letter removal for Kanto mode only; the flags of the other modes are
                // untouched.
                PlayerPrefs.SetInt("activation_enlever_lettres_kanto", 1);

                // donne un nouveau pokemon (un random avec la meme region de joueur)
                //si encore des pokemons on lance le suivant
                if (PlayerPrefs.GetString("pokemons_kanto") != string.Empty)
                {
                    // The next number is a uniform pick among the remaining Kanto entries, so with
                    // "4,7" each has a one-in-two chance. int.Parse expects every entry to be a
                    // plain integer.
                    PlayerPrefs.SetInt("dernier_pokemon_kanto", int.Parse(PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })
                     [Random.Range(0, PlayerPrefs.GetString("pokemons_kanto").Split(new char[] { ',' })
                .Length)]));
                }

                // recupere 2 pokedollars s'il passe le pokemon
                if (PlayerPrefs.GetInt("passer_pokemon") == 1)
                {
                    // The reward is the same 2 as in every mode, and it also depends only on
                    // "passer_pokemon" being 1.
                    PlayerPrefs.SetInt("pokedollars", PlayerPrefs.GetInt("pokedollars") + 2);
                }
            } else if (PlayerPrefs.GetString("region") == "Johto")
            {
                // enleve le pokemon de la liste de sa region
                string nouvelle_liste_region = string.Empty;
                // Johto mode repeats the Kanto steps with the "_johto" keys.
                int taille_region = PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })
                .Length;

                if (taille_region > 0)
                {
                    for (int i = 0; i < taille_region; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_johto").ToString())
                        {
                            nouvelle_liste_region += PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_johto", nouvelle_liste_region);
                }

                // enleve le pokemon de la liste globale
                string nouvelle_liste = string.Empty;
                int taille = PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length;

                if (taille > 0)
                {
                    for (int i = 0; i < taille; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_johto").ToString())
                        {
                            nouvelle_liste += PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste = nouvelle_liste.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_tout", nouvelle_liste);
                }

                // remet les jokers a zero pour un nouveau pokemon 
                PlayerPrefs.SetString("joker1_johto", string.Empty);
                PlayerPrefs.SetString("joker2_johto", string.Empty);
                PlayerPrefs.SetString("joker3_johto", string.Empty);
                PlayerPrefs.SetString("joker4_johto", string.Empty);
                PlayerPrefs.SetString("joker5_johto", string.Empty);
                PlayerPrefs.SetString("joker6_johto", string.Empty);
                PlayerPrefs.SetString("joker7_johto", string.Empty);
                PlayerPrefs.SetString("joker8_johto", string.Empty);
                PlayerPrefs.SetString("joker9_johto", string.Empty);
                PlayerPrefs.SetString("joker10_johto", string.Empty);
                PlayerPrefs.SetString("joker11_johto", string.Empty);

                PlayerPrefs.SetInt("activation_enlever_lettres_johto", 1);

                // donne un nouveau pokemon (un random avec la meme region de joueur)

                //si encore des pokemons on lance le suivant
                if (PlayerPrefs.GetString("pokemons_johto") != string.Empty)
                {
                    // Johto's next number is drawn only from "pokemons_johto", after the completed
                    // number has been removed from it.
                    PlayerPrefs.SetInt("dernier_pokemon_johto", int.Parse(PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })
                    [Random.Range(0, PlayerPrefs.GetString("pokemons_johto").Split(new char[] { ',' })
                .Length)]));
                }

                // recupere 2 pokedollars s'il passe le pokemon
                if (PlayerPrefs.GetInt("passer_pokemon") == 1)
                {
                    PlayerPrefs.SetInt("pokedollars", PlayerPrefs.GetInt("pokedollars") + 2);
                }
            }
            else if (PlayerPrefs.GetString("region") == "Hoenn")
            {
                // enleve le pokemon de la liste de sa region
                string nouvelle_liste_region = string.Empty;
                // Hoenn mode repeats the same steps with the "_hoenn" keys.
                int taille_region = PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })
                .Length;

                if (taille_region > 0)
                {
                    for (int i = 0; i < taille_region; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_hoenn").ToString())
                        {
                            nouvelle_liste_region += PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_hoenn", nouvelle_liste_region);
                }

                // enleve le pokemon de la liste globale
                string nouvelle_liste = string.Empty;
                int taille = PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length;

                if (taille > 0)
                {
                    for (int i = 0; i < taille; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_hoenn").ToString())
                        {
                            nouvelle_liste += PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste = nouvelle_liste.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_tout", nouvelle_liste);
                }

                // remet les jokers a zero pour un nouveau pokemon 
                PlayerPrefs.SetString("joker1_hoenn", string.Empty);
                PlayerPrefs.SetString("joker2_hoenn", string.Empty);
                PlayerPrefs.SetString("joker3_hoenn", string.Empty);
                PlayerPrefs.SetString("joker4_hoenn", string.Empty);
                PlayerPrefs.SetString("joker5_hoenn", string.Empty);
                PlayerPrefs.SetString("joker6_hoenn", string.Empty);
                PlayerPrefs.SetString("joker7_hoenn", string.Empty);
                PlayerPrefs.SetString("joker8_hoenn", string.Empty);
                PlayerPrefs.SetString("joker9_hoenn", string.Empty);
                PlayerPrefs.SetString("joker10_hoenn", string.Empty);
                PlayerPrefs.SetString("joker11_hoenn", string.Empty);

                PlayerPrefs.SetInt("activation_enlever_lettres_hoenn", 1);

                // donne un nouveau pokemon (un random avec la meme region de joueur)

                //si encore des pokemons on lance le suivant
                if (PlayerPrefs.GetString("pokemons_hoenn") != string.Empty)
                {
                    // Hoenn's next number is drawn only from the filtered "pokemons_hoenn" list.
                    PlayerPrefs.SetInt("dernier_pokemon_hoenn", int.Parse(PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })
                     [Random.Range(0, PlayerPrefs.GetString("pokemons_hoenn").Split(new char[] { ',' })
                .Length)]));
                }

                // recupere 2 pokedollars s'il passe le pokemon
                if (PlayerPrefs.GetInt("passer_pokemon") == 1)
                {
                    PlayerPrefs.SetInt("pokedollars", PlayerPrefs.GetInt("pokedollars") + 2);
                }
            }
            else if (PlayerPrefs.GetString("region") == "Sinnoh")
            {
                // enleve le pokemon de la liste de sa region
                string nouvelle_liste_region = string.Empty;
                // Sinnoh mode repeats the same steps with the "_sinnoh" keys.
                int taille_region = PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })
                .Length;

                if (taille_region > 0)
                {
                    for (int i = 0; i < taille_region; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_sinnoh").ToString())
                        {
                            nouvelle_liste_region += PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste_region = nouvelle_liste_region.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_sinnoh", nouvelle_liste_region);
                }

                // enleve le pokemon de la liste globale
                string nouvelle_liste = string.Empty;
                int taille = PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })
                .Length;

                if (taille > 0)
                {
                    for (int i = 0; i < taille; i++)
                    {
                        if (PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] != PlayerPrefs.GetInt("dernier_pokemon_sinnoh").ToString())
                        {
                            nouvelle_liste += PlayerPrefs.GetString("pokemons_tout").Split(new char[] { ',' })[i] + ",";
                        }
                    }

                    nouvelle_liste = nouvelle_liste.TrimEnd(',');

                    PlayerPrefs.SetString("pokemons_tout", nouvelle_liste);
                }

                // remet les jokers a zero pour un nouveau pokemon 
                PlayerPrefs.SetString("joker1_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker2_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker3_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker4_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker5_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker6_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker7_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker8_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker9_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker10_sinnoh", string.Empty);
                PlayerPrefs.SetString("joker11_sinnoh", string.Empty);

                PlayerPrefs.SetInt("activation_enlever_lettres_sinnoh", 1);

                // donne un nouveau pokemon (un random avec la meme region de joueur)

                //si encore des pokemons on lance le suivant
                if (PlayerPrefs.GetString("pokemons_sinnoh") != string.Empty)
                {
                    // Sinnoh's next number is drawn only from the filtered "pokemons_sinnoh" list.
                    PlayerPrefs.SetInt("dernier_pokemon_sinnoh", int.Parse(PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })
                     [Random.Range(0, PlayerPrefs.GetString("pokemons_sinnoh").Split(new char[] { ',' })
                .Length)]));
                }

                // recupere 2 pokedollars s'il passe le pokemon
                if (PlayerPrefs.GetInt("passer_pokemon") == 1)
                {
                    PlayerPrefs.SetInt("pokedollars", PlayerPrefs.GetInt("pokedollars") + 2);
                }
            }
        }
    }


    /// <summary>
    /// Returns the number this instance displayed, which is fixed during Start. It is 0 if read
    /// before Start runs, and also 0 when "region" matched no mode.
    /// </summary>
    public int GetNumeroPokemonVictoire()
    {
        return numero_pokemon_victoire;
    }
}
