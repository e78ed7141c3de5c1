/*
 * Draws one slot of the answer row from Jeu's string of chosen letters. For each answer length
 * from 1 to 11 an inspector field gives the 1-based letter index this slot shows; 0 means the slot
 * is unused for that length, and it is scaled to zero. The slot redraws only when that string
 * changes, and picks its sprite folder from jokers, a wrong answer or normal play. A click asks
 * Jeu to take its letter back.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Attribute taking a Type; the constructor keeps nothing, so it carries no data beyond being
/// applied.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {

    }
}

public class ChoixLettre : MonoBehaviour {

    /// <summary>
    /// Per-length index fields: with an answer of length N, position_N_caracteres is the 1-based
    /// index of the letter this slot shows, and 0 hides the slot.
    /// </summary>
    public int position_11_caracteres;
    public int position_10_caracteres;
    public int position_9_caracteres;
    public int position_8_caracteres;
    public int position_7_caracteres;
    public int position_6_caracteres;
    public int position_5_caracteres;
    public int position_4_caracteres;
    public int position_3_caracteres;
    public int position_2_caracteres;
    public int position_1_caracteres;
    public int position_0_caracteres;
    char lettre;
    string lettre_choisie;
    string lettres_actuelles;
    /// <summary>
    /// Last 1-based index read from the fields; it keys the joker lookup and is what a click sends
    /// to Jeu.
    /// </summary>
    int position;
    string derniere_lettres_actuelles;

    Image[] images;

    void Start()
    {
        images = gameObject.GetComponentsInChildren<Image>();

        lettre_choisie = string.Empty;
        lettres_actuelles = string.Empty;
        // Start value for change detection; the first Update draws unless Jeu already returns this
        // same string.
        derniere_lettres_actuelles = "PELMEDEX";
        position = 0;
    }

    void Update () {

        // Everything below runs only when the chosen letters differ from those last drawn, so a
        // change in wrong-answer state alone does not redraw.
        if (derniere_lettres_actuelles != Jeu.Instance.GetLettresActuelles())
        {
            // One branch per answer length, each with the same pattern; an answer of length 0 or
            // above 11 matches none and leaves lettre and position as before.
            if (Jeu.Instance.GetPokemonATrouver().Length == 11)
            {
                if (position_11_caracteres != 0)
                {
                    // Example: with an 11-letter answer and position_11_caracteres 4, chosen
                    // letters "ABDE" give index 3, 'E'; with only "ABD" the slot is empty ('@').
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_11_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_11_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_11_caracteres;
                }
                else
                {
                    // '#' marks a slot not used at this length; it later becomes the defaut name
                    // and hides the slot.
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 10)
            {
                if (position_10_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_10_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_10_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_10_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 9)
            {
                if (position_9_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_9_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_9_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_9_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 8)
            {
                if (position_8_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_8_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_8_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_8_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 7)
            {
                if (position_7_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_7_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_7_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_7_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 6)
            {
                // With a six-letter answer and position_6_caracteres 6, the slot stays '@' until
                // all six letters are chosen.
                if (position_6_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_6_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_6_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_6_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 5)
            {
                if (position_5_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_5_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_5_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_5_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 4)
            {
                // A four-letter answer with position_4_caracteres 2 and chosen letters "A" leaves
                // this slot '@', since a length of 1 is less than 2.
                if (position_4_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_4_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_4_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_4_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 3)
            {
                if (position_3_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_3_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_3_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_3_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 2)
            {
                if (position_2_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_2_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_2_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_2_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }
            else if (Jeu.Instance.GetPokemonATrouver().Length == 1)
            {
                // For a one-letter answer, a slot with position_1_caracteres 1 shows the first
                // chosen letter; a slot left at 0 is hidden.
                if (position_1_caracteres != 0)
                {
                    if (Jeu.Instance.GetLettresActuelles().Length >= position_1_caracteres)
                    {
                        lettres_actuelles = Jeu.Instance.GetLettresActuelles();
                        lettre = lettres_actuelles[position_1_caracteres - 1];
                    }
                    else
                    {
                        lettre = '@';
                    }

                    position = position_1_caracteres;
                }
                else
                {
                    lettre = '#';
                }
            }

            // Sprite names: '.' becomes point, ' ' espace, '@' vide for an empty slot and '#'
            // defaut for an unused one; any other character names its own sprite.
            if (lettre.ToString() == ".")
            {
                lettre_choisie = "point";
            }
            else if (lettre.ToString() == " ")
            {
                lettre_choisie = "espace";
            }
            else if (lettre.ToString() == "@")
            {
                lettre_choisie = "vide";
            }
            else if (lettre.ToString() == "#")
            {
                lettre_choisie = "defaut";
            }
            else
            {
                lettre_choisie = lettre.ToString();
            }

            // Unused slots get no sprite; they are hidden by scale instead.
            if (lettre_choisie != "defaut")
            {
                // Folder order: a slot whose joker key for the current region
                // (joker<position>_<region in lower case>) is non-empty draws from Alphabet/Bonus
                // even when the answer is wrong; otherwise a wrong answer uses Alphabet/Erreur and
                // normal play uses Alphabet/Choix.
                if (PlayerPrefs.GetString("joker" + position + "_" + PlayerPrefs.GetString("region").ToLower()) != string.Empty)
                {
                    Sprite spriteLettre = Resources.Load<Sprite>("Alphabet/Bonus/" + lettre_choisie);

                    foreach (Image image in images) {
                        image.sprite = spriteLettre;
                    }
                }
                else if (Jeu.Instance.CheckMauvaiseReponse())
                {
                    Sprite spriteLettre = Resources.Load<Sprite>("Alphabet/Erreur/" + lettre_choisie);

                    foreach (Image image in images) {
                        image.sprite = spriteLettre;
                    }
                }
                else
                {
                    Sprite spriteLettre = Resources.Load<Sprite>("Alphabet/Choix/" + lettre_choisie);

                    foreach (Image image in images) {
                        image.sprite = spriteLettre;
                    }
                }
            }
            else
            {
                // Scaling to zero hides the slot and its children without disabling the component,
                // so Update keeps running.
                transform.localScale = new Vector3(0f, 0f, 0f);
            }

            // Records the drawn string so later frames skip this work until Jeu's letters change.
            derniere_lettres_actuelles = Jeu.Instance.GetLettresActuelles();
        }
	}


    public void OnRightPointerClick()
    {
        // A click removes the letter only when no correct answer is shown, the slot holds a letter
        // (not '@' empty or '#' unused) and the slot is not a joker slot, whose letter cannot be
        // removed this way.
        if ((!Jeu.Instance.CheckBonneReponse() && lettre.ToString() != "@" && lettre.ToString() != "#" && PlayerPrefs.GetString("joker" + position + "_" + PlayerPrefs.GetString("region").ToLower()) == string.Empty))
        {
            // Jeu receives the slot's 1-based index, for example 3 for the third letter of the
            // answer.
            Jeu.Instance.RetirerLettre(position);
        }
    }
}
