/*
 * Once, on its first Update, picks one letter of the name to find and shows it on this object's
 * Images. The name comes from the comma-separated pokedex list stored in PlayerPrefs for the
 * current language, at the index given by ImagePokemon.Instance. The position field matching the
 * name's length says which character this tile shows. A zero there hides the tile instead. Dots
 * and spaces map to named sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoixLettreReponse : MonoBehaviour
{
	/// <summary>
	/// Each field is a 1-based character index used only for names of that length; 0 means this
	/// tile stays hidden for such names.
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
	string pokemon_a_trouver;
	bool operation_effectuee;
	Image[] images;
	
	void Start()
	{
		operation_effectuee = false;
	}
	
	void Update ()
	{
		if (!operation_effectuee)
		{
			// Also includes any Image on this object itself, so the letter sprite goes on this
			// object and all its children.
			images = gameObject.GetComponentsInChildren<Image>();
			lettre_choisie = string.Empty;

			if (PlayerPrefs.GetString("langue") == "French")
			{
				// The stored number is 1-based, so a value of 1 reads the first entry of the split
				// list.
				pokemon_a_trouver = PlayerPrefs.GetString("pokedex_fr").Split(',')[ImagePokemon.Instance.GetNumeroPokemonVictoire()-1];
			}
			else
			{
				pokemon_a_trouver = PlayerPrefs.GetString("pokedex_en").Split(',')[ImagePokemon.Instance.GetNumeroPokemonVictoire()-1];
			}
			


			// Example: for a 7-character name with position_7_caracteres set to 3, the character
			// at index 2 is chosen. If no branch matches the length, lettre keeps its current
			// value.
			if (pokemon_a_trouver.Length == 11)
			{
				if (position_11_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_11_caracteres-1];
				}
				else
				{
					// '#' marks the tile as unused and later selects the "defaut" branch.
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 10)
			{
				if (position_10_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_10_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 9)
			{
				if (position_9_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_9_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 8)
			{
				if (position_8_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_8_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 7)
			{
				if (position_7_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_7_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 6)
			{
				if (position_6_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_6_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 5)
			{
				if (position_5_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_5_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 4)
			{
				if (position_4_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_4_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 3)
			{
				if (position_3_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_3_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 2)
			{
				if (position_2_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_2_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			else if (pokemon_a_trouver.Length == 1)
			{
				if (position_1_caracteres != 0)
				{
					lettre = pokemon_a_trouver[position_1_caracteres-1];
				}
				else
				{
					lettre = '#';
				}
			}
			
			// '.' and ' ' map to the names "point" and "espace", since those are the sprite names
			// used for them.
			if (lettre.ToString() == ".")
			{
				lettre_choisie = "point";
			}
			else if (lettre.ToString() == " ")
			{
				lettre_choisie = "espace";
			}
			else if (lettre.ToString() == "#")
			{
				lettre_choisie = "defaut";
			}
			else
			{
				lettre_choisie = lettre.ToString();
			}
			
			if (lettre_choisie != "defaut")
			{
				// Loads the sprite named after the letter from the Resources folder
				// Alphabet/Choix.
				Sprite sprite = Resources.Load<Sprite>("Alphabet/Choix/" + lettre_choisie);
				
				foreach(Image i in images)
				{
					i.sprite = sprite;
				}
			}
			else
			{
				// Scaling to zero hides the tile for this name.
				transform.localScale = new Vector3(0f,0f,0f);
			}

			// Set only after the work, so each later Update skips it entirely.
			operation_effectuee = true;
		}
	}
}
