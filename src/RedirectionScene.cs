/*
 * Handles a button click whose action is chosen by inspector flags: loading a scene, buying a
 * letter hint, buying a clearing of placed letters, skipping the current name, restarting or
 * quitting. The two purchases rewrite the answer and emitter strings, the per-button letter keys
 * and the joker keys in PlayerPrefs, then load the configured scene, which reads them back. The
 * answer and emitter strings are read once in Start, so a click works on the values saved when
 * this scene began.
 */
using UnityEngine;

public class RedirectionScene : MonoBehaviour
{
    public string scene;
    public bool aide;
    public bool ajouter_lettre;
	public bool retirer_lettres;
    public bool passer_pokemon;
    public bool retour_aide;
    public bool recommencer;
    public bool quitter;
    public bool retour_parametres;
    /// <summary>
    /// The target name and its mixed letter string for the current region. They are loaded only
    /// when a purchase branch can be paid.
    /// </summary>
    private string pokemon_choisi;
    private string pokemon_choisi_mix;
    private string lettres_mix;
    private int position_lettre;
	private int position_lettre_plus;
	private int i_plus;
	private int i_moins;
    /// <summary>
    /// Set once a scanned name reaches 11 characters, and never cleared after Start.
    /// </summary>
    private bool increment_choix_valides;
	private char lettre;
	private string choix_valides;
	private string choix_valides_cut;
    /// <summary>
    /// Built by prepending slot by slot from slot 11 down to slot 1, starting from an unset value.
    /// </summary>
    private string lettres_actuelles_tmp;
	private string emetteurs_tmp;
	private string bouton_choisi;
    private bool limite_atteinte_dernier_joker;   
    private bool lettre_bouton_trouvee;
    private string lettres_actuelles_string;
    private string emetteurs_string;   
	private string langue;
    private string emetteur_final;
	private bool sortie_boucle;

    // Use this for initialization
    void Start ()
    {
        lettres_actuelles_string=PlayerPrefs.GetString("lettres_actuelles");
        emetteurs_string=PlayerPrefs.GetString("emetteurs");
        langue=PlayerPrefs.GetString("langue");
        increment_choix_valides=false;
    }

    public void OnRightPointerClick()
    {
        // Going to help sets quitter_jeu to 0, so the game scene restores the saved answer on
        // return, and restarts the resume count.
        if(aide)
        {
            PlayerPrefs.SetInt("quitter_jeu",0);
            PlayerPrefs.SetInt("increment_quitter_jeu",0);
        }

        // Leaving settings always leaves menu_effacer_donnees at 1. quitter_jeu becomes 0 only if
        // that flag was already 1 before the click.
        if(retour_parametres)
        {
            if(PlayerPrefs.GetInt("menu_effacer_donnees")==1)
            {
                PlayerPrefs.SetInt("quitter_jeu",0);
                PlayerPrefs.SetInt("increment_quitter_jeu",0);
                PlayerPrefs.SetInt("menu_effacer_donnees",1);
            }
            else
            {
                PlayerPrefs.SetInt("quitter_jeu",1);
                PlayerPrefs.SetInt("increment_quitter_jeu",0);
                PlayerPrefs.SetInt("menu_effacer_donnees",1);
            }
        }

        // A hint costs 15. Clearing costs 20 and also needs the region's clearing flag at 1. Only
        // then are the target name and mixed letters loaded, with the same 1-based index the game
        // scene uses.
        if(((ajouter_lettre)&&(PlayerPrefs.GetInt("pokedollars")>=15))||((retirer_lettres)&&(PlayerPrefs.GetInt("pokedollars")>=20)&&(PlayerPrefs.GetInt("activation_enlever_lettres_"+PlayerPrefs.GetString("region").ToLower())==1)))
        {
			if(((PlayerPrefs.GetInt("pokedollars")>=15)&&(ajouter_lettre))||((PlayerPrefs.GetInt("pokedollars")>=20)&&(retirer_lettres)))
			{	
	            if(PlayerPrefs.GetString("region")=="Tout")
	            {
	                if(langue=="French")
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];
	                }
	                else
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_tout")-1];		    
					}
	            }
	            else if(PlayerPrefs.GetString("region")=="Kanto")
	            {
	                if(langue=="French")
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];
	                }
	                else
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_kanto")-1];                
				    }
	            }
	            else if(PlayerPrefs.GetString("region")=="Johto")
	            {
	                if(langue=="French")
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];
	                }
	                else
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_johto")-1];		    
					}
	            }
	            else if(PlayerPrefs.GetString("region")=="Hoenn")
	            {
	                if(langue=="French")
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];
	                }
	                else
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_hoenn")-1];		    
					}
	            }
	            else if(PlayerPrefs.GetString("region")=="Sinnoh")
	            {
	                if(langue=="French")
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_fr").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
	                }
	                else
	                {
	                    pokemon_choisi=PlayerPrefs.GetString("pokedex_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
	                    pokemon_choisi_mix=PlayerPrefs.GetString("lettres_aleatoires_en").Split(',')[PlayerPrefs.GetInt("dernier_pokemon_sinnoh")-1];
	                }
	            }
			}
        }

        if(retirer_lettres)
        {
			if((PlayerPrefs.GetInt("pokedollars")>=20)&&(PlayerPrefs.GetInt("activation_enlever_lettres_"+PlayerPrefs.GetString("region").ToLower())==1))
			{
                // Walks the slots present, from 11 down. Each slot filled from a button becomes
                // '@', and its letter is written back to bouton_lettre_<emitter>, with '.' stored
                // as point, ' ' as espace, and emitter A or B read as 10 or 11. Joker and empty
                // slots keep their character.
                for(int i=11;i>0;i--)
                {
					i_moins=i-1;
					if(emetteurs_string.Length>=i)
					{
						if(emetteurs_string[i_moins].ToString()!="@")
						{
							lettres_actuelles_tmp="@"+lettres_actuelles_tmp;
							emetteurs_tmp="@"+emetteurs_tmp;
							if(lettres_actuelles_string[i_moins].ToString()==".")
								bouton_choisi="point";
						    else if(lettres_actuelles_string[i_moins].ToString()==" ")
							    bouton_choisi="espace";
							else
								bouton_choisi=lettres_actuelles_string[i_moins].ToString();
							if(emetteurs_string[i_moins].ToString()=="A")
								emetteur_final="10";
							else if(emetteurs_string[i_moins].ToString()=="B")
								emetteur_final="11";
							else
								emetteur_final=emetteurs_string[i_moins].ToString();
            				PlayerPrefs.SetString("bouton_lettre_"+emetteur_final,bouton_choisi);
						}
						else
						{
							lettres_actuelles_tmp=lettres_actuelles_string[i_moins].ToString()+lettres_actuelles_tmp;
							emetteurs_tmp="@"+emetteurs_tmp;								
						}
					}
                }
				sortie_boucle=false;			    
                // Takes the part of the mixed string after the name's length, so the mixed string
                // must be at least as long as the name. Example: a 5-letter name with a
                // 12-character mixed string gives its last 7 characters.
                lettres_mix=pokemon_choisi_mix.Substring(pokemon_choisi.Length,pokemon_choisi_mix.Length-pokemon_choisi.Length);
				for(int i=0;i<lettres_mix.Length;i++)
                {
			        if(lettres_mix[i].ToString()==".")
				        bouton_choisi="point";
			        else if(lettres_mix[i].ToString()==" ")
				        bouton_choisi="espace";
			        else
				        bouton_choisi=lettres_mix[i].ToString();	
					sortie_boucle=false;
                    // Only the first of the 12 buttons showing that letter is set to defaut, so a
                    // letter that occurs twice in the tail clears two buttons.
                    for(int j=0;j<12;j++)
                    {
                        if((PlayerPrefs.GetString("bouton_lettre_"+j)==bouton_choisi)&&(!sortie_boucle))
                        {
                            PlayerPrefs.SetString("bouton_lettre_"+j,"defaut");
                            sortie_boucle=true;
                        }
                    }
                }
                PlayerPrefs.SetString("lettres_actuelles",lettres_actuelles_tmp);
                PlayerPrefs.SetString("emetteurs",emetteurs_tmp);
				// With the flag at 0, the checks above block another clearing in this region.
				PlayerPrefs.SetInt("activation_enlever_lettres_"+PlayerPrefs.GetString("region").ToLower(),0);
				PlayerPrefs.SetInt("pokedollars",PlayerPrefs.GetInt("pokedollars")-20);
                Application.LoadLevel(scene);
			}
        }
        else if(ajouter_lettre)
        {
			if(PlayerPrefs.GetInt("pokedollars")>=15)
		    {	
                // Collects the 0-based positions whose 1-based joker key is still empty, as a
                // comma list such as "0,3,10".
                for(int i=0;i<pokemon_choisi.Length;i++)
                {
					i_plus=i+1;
                    if(PlayerPrefs.GetString("joker"+i_plus+"_"+PlayerPrefs.GetString("region").ToLower())==string.Empty)
                    {
                        choix_valides=choix_valides+i.ToString()+",";
                    }
                    if(i==10)
                        increment_choix_valides=true;
                }
                choix_valides=choix_valides.Substring(0,choix_valides.Length-1);
                choix_valides_cut=choix_valides.Replace(",",string.Empty);
                // choix_valides_cut counts digits, not entries, and Random.Range with int bounds
                // excludes its upper bound. Position 10 adds two digits, so the bound drops by one
                // when names reach 11 letters. Example: "0,3,10" has 4 digits, giving Range(0,3)
                // and one of the 3 entries.
                if(increment_choix_valides)
                {
                    position_lettre=int.Parse(choix_valides.Split(","[0])[Random.Range(0,choix_valides_cut.Length-1)]);
                }
                else
                {
                    position_lettre=int.Parse(choix_valides.Split(","[0])[Random.Range(0,choix_valides_cut.Length)]);
                }
				position_lettre_plus=position_lettre+1;
                // The chosen letter becomes the joker for slot position_lettre+1 in this region,
                // which Jeu.Start reads on later rebuilds.
                lettre=pokemon_choisi[position_lettre];
                PlayerPrefs.SetString("joker"+position_lettre_plus+"_"+PlayerPrefs.GetString("region").ToLower(),lettre.ToString());
                limite_atteinte_dernier_joker=false;
				// Rebuilds the answer from slot 11 down. The new joker slot gets the letter with
				// emitter '@', existing joker slots are copied, and other slots become '@' once a
				// joker lies above them, or are dropped above the highest joker. Any button letter
				// pushed out of a slot is written back to its button, as in the clearing branch.
				for(int i=11;i>0;i--)
				{
					i_moins=i-1;
				    if(i==position_lettre_plus)
				    {
				        limite_atteinte_dernier_joker=true;			
				        lettres_actuelles_tmp=lettre.ToString()+lettres_actuelles_tmp;
				        emetteurs_tmp="@"+emetteurs_tmp;
				        if(emetteurs_string.Length>=i)
						{
							if(emetteurs_string[i_moins].ToString()!="@")
							{
								if(lettres_actuelles_string[i_moins].ToString()==".")
									bouton_choisi="point";
							    else if(lettres_actuelles_string[i_moins].ToString()==" ")
								    bouton_choisi="espace";
								else
									bouton_choisi=lettres_actuelles_string[i_moins].ToString();
							    if(emetteurs_string[i_moins].ToString()=="A")
								    emetteur_final="10";
							    else if(emetteurs_string[i_moins].ToString()=="B")
								    emetteur_final="11";
							    else
									emetteur_final=emetteurs_string[i_moins].ToString();
            					PlayerPrefs.SetString("bouton_lettre_"+emetteur_final,bouton_choisi);
							}
						}
				    }
				    else if(PlayerPrefs.GetString("joker"+i+"_"+PlayerPrefs.GetString("region").ToLower())!=string.Empty)
				    {
				        limite_atteinte_dernier_joker=true;
				        lettres_actuelles_tmp=lettres_actuelles_string[i_moins]+lettres_actuelles_tmp;
				        emetteurs_tmp=emetteurs_string[i_moins]+emetteurs_tmp;
				    }
				    else
				    {
						if(emetteurs_string.Length>=i)
						{
					        if(limite_atteinte_dernier_joker)
					        {
					            lettres_actuelles_tmp="@"+lettres_actuelles_tmp;
				                emetteurs_tmp="@"+emetteurs_tmp;
					        }
							if(emetteurs_string[i_moins].ToString()!="@")
							{
								if(lettres_actuelles_string[i_moins].ToString()==".")
									bouton_choisi="point";
							    else if(lettres_actuelles_string[i_moins].ToString()==" ")
								    bouton_choisi="espace";
								else
									bouton_choisi=lettres_actuelles_string[i_moins].ToString();
								if(emetteurs_string[i_moins].ToString()=="A")
									emetteur_final="10";
								else if(emetteurs_string[i_moins].ToString()=="B")
									emetteur_final="11";
								else
									emetteur_final=emetteurs_string[i_moins].ToString();
            					PlayerPrefs.SetString("bouton_lettre_"+emetteur_final,bouton_choisi);
							}
						}
						else if(limite_atteinte_dernier_joker)
						{
						    lettres_actuelles_tmp="@"+lettres_actuelles_tmp;
						    emetteurs_tmp="@"+emetteurs_tmp;
						}
				    }
				}
				// The button showing the revealed letter is set to defaut; only the first match
				// among buttons 0 to 11 changes.
				lettre_bouton_trouvee=false;
		        if(lettre.ToString()==".")
			        bouton_choisi="point";
		        else if(lettre.ToString()==" ")
			        bouton_choisi="espace";
		        else
			        bouton_choisi=lettre.ToString();	
                for(int i=0;i<=11;i++)
                {
                    if((!lettre_bouton_trouvee)&&(PlayerPrefs.GetString("bouton_lettre_"+i)==bouton_choisi))
                    {
                        lettre_bouton_trouvee=true;
                        PlayerPrefs.SetString("bouton_lettre_"+i,"defaut");
                    }
                }
                PlayerPrefs.SetString("lettres_actuelles",lettres_actuelles_tmp);
                PlayerPrefs.SetString("emetteurs",emetteurs_tmp);
				PlayerPrefs.SetInt("pokedollars",PlayerPrefs.GetInt("pokedollars")-15);
                Application.LoadLevel(scene);
			}
        }   
        else if(passer_pokemon)
        {
			// Skipping costs 25 and sets quitter_jeu to 1, so the next game start rebuilds from
			// jokers; passer_pokemon in PlayerPrefs is set to 0.
			if(PlayerPrefs.GetInt("pokedollars")>=25)
		    {
	            PlayerPrefs.SetInt("quitter_jeu",1);
	            PlayerPrefs.SetInt("increment_quitter_jeu",0);
				PlayerPrefs.SetInt("pokedollars",PlayerPrefs.GetInt("pokedollars")-25);
				PlayerPrefs.SetInt("passer_pokemon",0);
	            Application.LoadLevel(scene);
			}
        }
        else if(recommencer)
        {    
            // Restarting only deletes the initialisation key before loading the scene.
            PlayerPrefs.DeleteKey("initialisation");
            Application.LoadLevel(scene);
        }
        else if(quitter)
        {    
            Application.Quit();
        }
        else if((!aide)||(retour_aide))
        {    
            // Reached only when no action flag above is set, so a purchase button without enough
            // money does nothing. A help button without retour_aide changes the resume keys but
            // loads no scene.
            Application.LoadLevel(scene);
        }
    }
}
