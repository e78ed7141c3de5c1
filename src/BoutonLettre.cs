/*
 * Drives one tile of the letter tray. The tile takes its letter either from its saved key
 * bouton_lettre_<position> or, on a fresh start, from the shuffled letters and the region's
 * jokers, and shows the matching sprite from Alphabet/Bouton. A click sends the letter and an
 * encoded position to Jeu, and the next Update empties the tile. The tile gets its letter back
 * when Jeu's GetRetirerLettre names this position, and every change is written back to the saved
 * key.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BoutonLettre : MonoBehaviour
{
    /// <summary>
    /// Index of this tile into the shuffled letters and suffix of its saved key; 10, 11 and 12
    /// travel to and from Jeu as the single characters A, B and C.
    /// </summary>
    public int position;
    char lettre;
    string pokemon_shuffle;
    Image[] images;
    string bouton_choisi;
    bool image_chargee;
    bool action_bouton_lettre;
    bool bouton_lettre_actif;
    Sprite boutonLettreImage;
    string retour;
    string verification_emetteur;
    string[] retour_tab;
    string lettre_retour;
    string position_conversion;
    string verification_emetteur_final;
    /// <summary>
    /// Makes the restore branch run once per instance; after it, Update always takes the else
    /// branch.
    /// </summary>
    bool quitter_jeu_local;

    void Start()
    {
        image_chargee = false;
        action_bouton_lettre = false;
        bouton_lettre_actif = true;
        retour = string.Empty;
        verification_emetteur = string.Empty;
        lettre_retour = string.Empty;
        position_conversion = string.Empty;
        verification_emetteur_final = string.Empty;
        quitter_jeu_local = false;
    }

    void Update()
    {
        images = gameObject.GetComponentsInChildren<Image>();

        // With quitter_jeu at 0, which is also what an unset key reads, the first frame rebuilds
        // the tile from its saved key instead of drawing from the shuffle; image_chargee is set,
        // so the shuffle branch is skipped afterwards.
        if (PlayerPrefs.GetInt("quitter_jeu") == 0 && !quitter_jeu_local)
        {
            image_chargee = true;

            if (PlayerPrefs.GetString("bouton_lettre_" + position) == "defaut")
            {
                bouton_lettre_actif = false;
                action_bouton_lettre = false;
            }
            else {
                bouton_lettre_actif = true;
            }

            boutonLettreImage = Resources.Load<Sprite>("Alphabet/Bouton/" + PlayerPrefs.GetString("bouton_lettre_" + position));

            foreach (Image image in images) {
                image.sprite = boutonLettreImage;
            }

            bouton_choisi = PlayerPrefs.GetString("bouton_lettre_" + position);

            if (bouton_choisi == "point")
            {
                lettre = '.';
            }
            else if (bouton_choisi == "espace")
            {
                lettre = ' ';
            }
            else
            {
                // Any other saved name is one character, so its first character is the letter, or
                // "defaut" for an emptied tile, which takes its letter again when it is given back.
                lettre = bouton_choisi[0];
            }

            quitter_jeu_local = true;
            // Each tile adds one to increment_quitter_jeu as it finishes restoring.
            PlayerPrefs.SetInt("increment_quitter_jeu", PlayerPrefs.GetInt("increment_quitter_jeu") + 1);
        }
        else
        {
            if (!image_chargee)
            {
                // First pass only: the letter is the shuffled string's character at this position,
                // so position must be less than that string's length.
                pokemon_shuffle = Shuffle.Instance.GetLettresPokemon();

                lettre = pokemon_shuffle[position];

                // Jokers 1 to 11 are keyed joker<i>_<region in lower case>. An unused joker whose
                // stored letter matches this tile empties the tile ('@') and is marked used
                // through Jeu, so that GetJokersUtilises can turn away another tile with the same
                // letter. After a match lettre is '@', and later jokers compare against '@'.
                for (int i = 1; i <= 11; i++)
                {
                    if (PlayerPrefs.GetString("joker" + i + "_" + PlayerPrefs.GetString("region").ToLower()) == lettre.ToString() && !Jeu.Instance.GetJokersUtilises(i))
                    {
                        lettre = '@';

                        bouton_lettre_actif = false;
                        action_bouton_lettre = false;
                        Jeu.Instance.SetJokersUtilises(i);
                    }
                }

                // Sprite names: '.' becomes point, ' ' becomes espace, the joker mark '@' becomes
                // defaut, and any other character is its own name; the name is saved so a restore
                // can read it back.
                if (lettre.ToString() == ".")
                {
                    bouton_choisi = "point";
                }
                else if (lettre.ToString() == " ")
                {
                    bouton_choisi = "espace";
                }
                else if (lettre.ToString() == "@")
                {
                    bouton_choisi = "defaut";
                }
                else
                {
                    bouton_choisi = lettre.ToString();
                }

                PlayerPrefs.SetString("bouton_lettre_" + position, bouton_choisi);

                boutonLettreImage = Resources.Load<Sprite>("Alphabet/Bouton/" + bouton_choisi);

                foreach (Image image in images)
                {
                    image.sprite = boutonLettreImage;
                }

                image_chargee = true;
            }

            // Runs the frame after a click: the tile saves defaut, shows the empty sprite and
            // stops taking clicks.
            if (action_bouton_lettre)
            {
                PlayerPrefs.SetString("bouton_lettre_" + position, "defaut");

                boutonLettreImage = Resources.Load<Sprite>("Alphabet/Bouton/defaut");

                foreach (Image image in images)
                {
                    image.sprite = boutonLettreImage;
                }

                bouton_lettre_actif = false;
                action_bouton_lettre = false;
            }

            // Jeu reports a returned letter as letter,position code, for example "E,B"; every tile
            // reads it each frame and only the tile whose position matches acts on it.
            retour = Jeu.Instance.GetRetirerLettre();

            if (retour != string.Empty)
            {
                retour_tab = retour.Split(',');
                verification_emetteur = retour_tab[1];

                // Decodes the position character: "B" becomes "11", matching a tile with position
                // 11; digits pass through unchanged.
                if (verification_emetteur == "A")
                {
                    verification_emetteur_final = "10";
                }
                else if (verification_emetteur == "B")
                {
                    verification_emetteur_final = "11";
                }
                else if (verification_emetteur == "C")
                {
                    verification_emetteur_final = "12";
                }
                else
                {
                    verification_emetteur_final = verification_emetteur;
                }

                if (verification_emetteur_final == position.ToString())
                {
                    lettre_retour = retour_tab[0];
                    // The tile takes the returned letter, saves its sprite name, becomes clickable
                    // again and then calls SetNullRetour.
                    lettre = lettre_retour[0];

                    if (lettre_retour == ".")
                    {
                        bouton_choisi = "point";
                    }
                    else if (lettre_retour == " ")
                    {
                        bouton_choisi = "espace";
                    }
                    else
                    {
                        bouton_choisi = lettre_retour;
                    }

                    PlayerPrefs.SetString("bouton_lettre_" + position, bouton_choisi);

                    boutonLettreImage = Resources.Load<Sprite>("Alphabet/Bouton/" + bouton_choisi);

                    foreach (Image image in images)
                    {
                        image.sprite = boutonLettreImage;
                    }

                    bouton_lettre_actif = true;
                    Jeu.Instance.SetNullRetour();
                }
            }
        }
    }

    public void OnRightPointerClick()
    {
        // Si l'utilisateur ne s'est pas trompé
        if (!Jeu.Instance.CheckMauvaiseReponse() && !Jeu.Instance.CheckBonneReponse() && bouton_lettre_actif)
        {
            // Encodes the position as one character, 10 to 12 as A to C, the inverse of the
            // decoding in Update; position 12 is sent as "C".
            if (position == 10)
            {
                position_conversion = "A";
            }
            else if (position == 11)
            {
                position_conversion = "B";
            }
            else if (position == 12)
            {
                position_conversion = "C";
            }
            else
            {
                position_conversion = position.ToString();
            }

            Jeu.Instance.AjouterLettre(lettre, position_conversion);
            // The tile is emptied on the next Update rather than here.
            action_bouton_lettre = true;
        }
    }
}
