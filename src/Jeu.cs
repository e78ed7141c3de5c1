/*
 * Runs one word-guessing round. At scene start it jumps to a completion scene when a region's
 * found count is full, picks the name to find from a comma-separated list in PlayerPrefs, and
 * either restores the saved answer or rebuilds it from stored joker letters. lettres_actuelles and
 * emetteurs are parallel strings indexed slot by slot, and '@' marks an empty slot. AjouterLettre
 * and RetirerLettre edit both strings and persist them at once. Update checks every frame for a
 * correct answer, and other scripts reach the object through the static Instance.
 */
using UnityEngine;

public class Jeu : MonoBehaviour
{
    public AudioSource ajout;
    public AudioSource retrait;
    public AudioSource fail;

    /// <summary>
    /// Current answer, one character per slot. A '@' marks an empty slot, and AjouterLettre fills
    /// the first one before appending.
    /// </summary>
    private string lettres_actuelles;
    private string pokemon_a_trouver;
    /// <summary>
    /// Indexed in parallel with lettres_actuelles: for each slot, the character naming the button
    /// that supplied the letter, or '@' for empty and joker slots.
    /// </summary>
    private string emetteurs;
    /// <summary>
    /// Holds the "letter,emitter" pair from the last RetirerLettre until SetNullRetour clears it.
    /// </summary>
    private string retour;
    private bool quitter_jeu_local;
	/// <summary>
	/// Per-round flags, reset to false in Start and reached only through GetJokersUtilises and
	/// SetJokersUtilises.
	/// </summary>
	private bool joker_utilise_1;
    private bool joker_utilise_2;
    private bool joker_utilise_3;
    private bool joker_utilise_4;
    private bool joker_utilise_5;
    private bool joker_utilise_6;
    private bool joker_utilise_7;
    private bool joker_utilise_8;
    private bool joker_utilise_9;
    private bool joker_utilise_10;
    private bool joker_utilise_11;
    /// <summary>
    /// Set once the backwards scan in Start meets its first stored joker, so only slots before it
    /// receive '@' placeholders.
    /// </summary>
    private bool premier_joker;
    /// <summary>
    /// Assigned in Start.
    /// </summary>
    public static Jeu Instance;

    void Awake()
    {
        // An empty list of creatures still to find ends the all-regions mode.
        if((PlayerPrefs.GetString("region")=="Tout")&&(PlayerPrefs.GetString("pokemons_tout")==string.Empty)&&(PlayerPrefs.GetInt("nb_pokemons_tout")<493))
            Application.LoadLevel("reussite_region");
        else if(((PlayerPrefs.GetString("region")=="Tout")||(PlayerPrefs.GetInt("nb_pokemons_tout")==493)))
        {
            // Reached in the all-regions mode or whenever the overall count is full. A full
            // overall count therefore wins over every per-region check below.
            if(PlayerPrefs.GetInt("nb_pokemons_tout")==493)
                Application.LoadLevel("reussite_jeu");
        }
        else if(PlayerPrefs.GetString("region")=="Kanto")
        {
            // Each region has its own counter and fixed total. Reaching the total sends the player
            // straight to the region completion scene.
            if(PlayerPrefs.GetInt("nb_pokemons_kanto")==151)
		        Application.LoadLevel("reussite_region");
        }
		else if(PlayerPrefs.GetString("region")=="Johto")
        {
            if(PlayerPrefs.GetInt("nb_pokemons_johto")==100)
                Application.LoadLevel("reussite_region");
        }
		else if(PlayerPrefs.GetString("region")=="Hoenn")
        {
			if(PlayerPrefs.GetInt("nb_pokemons_hoenn")==135)
                Application.LoadLevel("reussite_region");
        }
		else if(PlayerPrefs.GetString("region")=="Sinnoh")
        {
            if(PlayerPrefs.GetInt("nb_pokemons_sinnoh")==107)
                Application.LoadLevel("reussite_region");				
        }			
    }

    // Use this for initialization
    void Start ()
	{
        Instance=this;
        pokemon_a_trouver=string.Empty;
        retour=string.Empty;
        joker_utilise_1=false;
        joker_utilise_2=false;
        joker_utilise_3=false;
        joker_utilise_4=false;
        joker_utilise_5=false;
        joker_utilise_6=false;
        joker_utilise_7=false;
        joker_utilise_8=false;
        joker_utilise_9=false;
        joker_utilise_10=false;
        joker_utilise_11=false;
        quitter_jeu_local=false;
        premier_joker=false;
		lettres_actuelles=string.Empty;
        emetteurs=string.Empty;

		// A quitter_jeu of 0 restores the saved answer and emitters as they are. It also bumps the
		// resume counter that Update watches.
		if((PlayerPrefs.GetInt("quitter_jeu")==0)&&(!quitter_jeu_local))
		{
			lettres_actuelles=PlayerPrefs.GetString("lettres_actuelles");
			emetteurs=PlayerPrefs.GetString("emetteurs");
            quitter_jeu_local=true;
            PlayerPrefs.SetInt("increment_quitter_jeu",PlayerPrefs.GetInt("increment_quitter_jeu")+1);
	    }
        else
        {
			// The answer is rebuilt only from this region's joker letters, scanning from slot 11
			// down and prepending. Slots after the last joker are dropped, and empty slots before
			// it become '@'. Example: only joker3 set to 'c' gives lettres_actuelles "@@c" and
			// emetteurs "@@@".
			for(int i=11;i>=1;i--)
			{
			    if(PlayerPrefs.GetString("joker"+i+"_"+PlayerPrefs.GetString("region").ToLower())!=string.Empty)
			    {
				    lettres_actuelles=PlayerPrefs.GetString("joker"+i+"_"+PlayerPrefs.GetString("region").ToLower())+lettres_actuelles;
				    emetteurs="@"+emetteurs;
				    premier_joker=true;
			    }
				else if(premier_joker)
				{
					lettres_actuelles="@"+lettres_actuelles;
					emetteurs="@"+emetteurs;
				}	
			}
			// Persisted so RedirectionScene, which reads these keys in its own Start, sees the
			// rebuilt layout.
			PlayerPrefs.SetString("lettres_actuelles",lettres_actuelles);
			PlayerPrefs.SetString("emetteurs",emetteurs);
		}

		// dernier_pokemon_* is 1-based, hence the -1: a value of 1 selects the first
		// comma-separated entry. Any language other than French uses the English list.
		if(PlayerPrefs.GetString("region")=="Tout")		
        {
            if(PlayerPrefs.GetString("langue")=="French")
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];
            else 
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];
		}
		else if(PlayerPrefs.GetString("region")=="Kanto")		
        {
            if(PlayerPrefs.GetString("langue")=="French")
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];
            else
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];
		}
		else if(PlayerPrefs.GetString("region")=="Johto")
        {
            if(PlayerPrefs.GetString("langue")=="French")
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];
            else
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];
        }
		else if(PlayerPrefs.GetString("region")=="Hoenn")
        {
            if(PlayerPrefs.GetString("langue")=="French")
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];
            else
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];
        }
		else if(PlayerPrefs.GetString("region")=="Sinnoh")		
        {	
            if(PlayerPrefs.GetString("langue")=="French")			
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
            else
                pokemon_a_trouver=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
        }
	}

    // Update is called once per frame
    void Update ()
    {
        // When the resume counter reaches 13, quitter_jeu switches to 1, so the next start
        // rebuilds from jokers instead of restoring the saved answer.
        if((PlayerPrefs.GetInt("quitter_jeu")==0)&&(PlayerPrefs.GetInt("increment_quitter_jeu")==13))
        {
            PlayerPrefs.SetInt("quitter_jeu",1);
            PlayerPrefs.SetInt("increment_quitter_jeu",0);
        }
        // A correct answer ends the round. Setting quitter_jeu to 1 makes the next round's Start
        // rebuild from jokers rather than restore this answer.
        if(CheckBonneReponse())
        {
            PlayerPrefs.SetInt("quitter_jeu",1);
            PlayerPrefs.SetInt("increment_quitter_jeu",0);
            Application.LoadLevel("victoire");
        }
    }

    public void AjouterLettre(char lettre, string position_emetteur)
    {
        bool lettre_trouvee=false;
        int position_lettre=0;
        string lettres_actuelles_tmp=string.Empty;
        string emetteurs_tmp=string.Empty;
	    
        // Only the first '@' is recorded; later ones are left for following calls.
        for(int i=0;i<lettres_actuelles.Length;i++)
		{
			if(!lettre_trouvee)
			{
				if(lettres_actuelles[i].ToString()=="@")
				{
					lettre_trouvee=true;
					position_lettre=i;
				}
			}
		}

	    if(lettre_trouvee)
		{
            for(int i=0;i<lettres_actuelles.Length;i++)
            {
			    if(i==position_lettre)
			    {	
				    lettres_actuelles_tmp+=lettre.ToString();
				    emetteurs_tmp+=position_emetteur;
			    }
			    else
			    {
				    lettres_actuelles_tmp+=lettres_actuelles[i].ToString();
				    emetteurs_tmp+=emetteurs[i].ToString();
			    }
            }
		}
	    else
	    {
		    lettres_actuelles_tmp=lettres_actuelles+lettre.ToString();
		    emetteurs_tmp=emetteurs+position_emetteur;
	    }
            
	    lettres_actuelles=lettres_actuelles_tmp;
	    emetteurs=emetteurs_tmp;
		PlayerPrefs.SetString("lettres_actuelles",lettres_actuelles);
		PlayerPrefs.SetString("emetteurs",emetteurs);

	    // With audio on (activation_audio 0), a full but wrong answer plays the failure sound
	    // instead of the add sound.
	    if((PlayerPrefs.GetInt("activation_audio")==0)&&(CheckMauvaiseReponse()))
            fail.Play();
		else if(PlayerPrefs.GetInt("activation_audio")==0)
			ajout.Play();
    }

    /// <summary>
    /// position_lettre is 1-based. The slot becomes '@' in both strings instead of being removed,
    /// so later slots keep their indices. A position outside 1..Length leaves the strings unchanged
    /// and sets retour to ",".
    /// </summary>
    public void RetirerLettre(int position_lettre)
    {
		if(PlayerPrefs.GetInt("activation_audio")==0)
			retrait.Play();
        string lettres_actuelles_tmp=string.Empty;
        string emetteurs_tmp=string.Empty;
        string emetteur=string.Empty;
        string lettre=string.Empty;

        for(int i=0;i<lettres_actuelles.Length;i++)
        {
            if(i!=position_lettre-1)
            {
                lettres_actuelles_tmp+=lettres_actuelles[i].ToString();
                emetteurs_tmp+=emetteurs[i].ToString();
            }
            else
            {
                lettres_actuelles_tmp+="@";
                emetteurs_tmp+="@";
    			lettre=lettres_actuelles[i].ToString();
    			emetteur=emetteurs[i].ToString();
            }
        }
        lettres_actuelles=lettres_actuelles_tmp;
        emetteurs=emetteurs_tmp;
		PlayerPrefs.SetString("lettres_actuelles",lettres_actuelles);
		PlayerPrefs.SetString("emetteurs",emetteurs);
        // Callers read this pair through GetRetirerLettre to give the letter back to the button it
        // came from.
        retour=lettre+","+emetteur;
    }

    public string GetRetirerLettre()
    {
        return retour;
    }

    public void SetNullRetour()
    {
        retour=string.Empty;
    }

    public string GetLettresActuelles()
    {       
        return lettres_actuelles;
    }

    /// <summary>
    /// Counts filled slots: Split('@') yields one more piece than there are '@' characters.
    /// Example: "x@c" splits into 2 pieces, so the result is 3 - 1 = 2.
    /// </summary>
    public int GetNbLettresActuelles()
    {       
        return lettres_actuelles.Length-(lettres_actuelles.Split('@').Length-1);
    }

    public string GetPokemonATrouver()
    {
        return pokemon_a_trouver;
    }

    /// <summary>
    /// Any number other than 1 to 10, including 0 or a negative value, maps to joker 11.
    /// </summary>
    public bool GetJokersUtilises(int numero_joker)
    {
        if(numero_joker==1)
			return joker_utilise_1;
        else if(numero_joker==2)
			return joker_utilise_2;
		else if(numero_joker==3)
			return joker_utilise_3;
		else if(numero_joker==4)
			return joker_utilise_4;
		else if(numero_joker==5)
			return joker_utilise_5;
		else if(numero_joker==6)
			return joker_utilise_6;
		else if(numero_joker==7)
			return joker_utilise_7;
		else if(numero_joker==8)
			return joker_utilise_8;
		else if(numero_joker==9)
			return joker_utilise_9;
		else if(numero_joker==10)
			return joker_utilise_10;
		else
			return joker_utilise_11;
    }

    /// <summary>
    /// Uses the same mapping as GetJokersUtilises, so out-of-range numbers mark joker 11.
    /// </summary>
    public void SetJokersUtilises(int numero_joker)
    {
        if(numero_joker==1)
			joker_utilise_1=true;
        else if(numero_joker==2)
			joker_utilise_2=true;
		else if(numero_joker==3)
			joker_utilise_3=true;
		else if(numero_joker==4)
			joker_utilise_4=true;
		else if(numero_joker==5)
			joker_utilise_5=true;
		else if(numero_joker==6)
			joker_utilise_6=true;
		else if(numero_joker==7)
			joker_utilise_7=true;
		else if(numero_joker==8)
			joker_utilise_8=true;
		else if(numero_joker==9)
			joker_utilise_9=true;
		else if(numero_joker==10)
			joker_utilise_10=true;
		else
			joker_utilise_11=true;
    }

    /// <summary>
    /// Returns true only when the filled-slot count equals the target length and the string
    /// differs, so a partial answer is never wrong. A leftover '@' among enough letters also counts
    /// as wrong: target "abc" with "ab@c" has 3 filled slots and differs.
    /// </summary>
    public bool CheckMauvaiseReponse()
    {
        if(GetNbLettresActuelles()==pokemon_a_trouver.Length)
    	{
            if(lettres_actuelles!=pokemon_a_trouver)
                return true;
            else
                return false;
    	}
        else
            return false;
   	}

    /// <summary>
    /// Requires exact equality, which also rules out any remaining '@' slot.
    /// </summary>
    public bool CheckBonneReponse()
    {
        if(GetNbLettresActuelles()==pokemon_a_trouver.Length)
    	{
            if(lettres_actuelles==pokemon_a_trouver)
                return true;
            else
                return false;
    	}
        else
            return false;
   	}
}
