/*
 * Exercises the victory scene through the saved preferences it reads and writes. These cover the
 * found count and score label, the reward, the joker, each region's remaining list, the next draw,
 * and the revealed answer letters. Tests seed state with Kanto or direct keys, load victoire, and
 * inspect prefs and sprites afterwards. Further cases empty a region's list, which sends the next
 * touch to the region or whole game end screen. The last checks that the draw can reach every
 * remaining entry except the one just shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VictoireTests : Outils
{
    /// <summary>
    /// After the setup, Kanto in English, creature numero shown and nb found.
    /// </summary>
    static void Kanto(int numero, int nb)
    {
        Demarrer();
        PlayerPrefs.SetString("langue", "English");
        PlayerPrefs.SetString("region", "Kanto");
        PlayerPrefs.SetInt("dernier_pokemon_kanto", numero);
        PlayerPrefs.SetInt("nb_pokemons_kanto", nb);
    }

    [Fact]
    public void La_victoire_compte_paie_montre_la_reponse_et_tire_la_suivante()
    {
        // The found count goes from 4 to 5 out of 151, and the purse goes from 10 to 12 with a
        // shown gain of + 2.
        Kanto(25, 4);
        PlayerPrefs.SetInt("pokedollars", 10);
        // The stored third joker is consumed: its key is emptied and the Kanto remove letters
        // activation flag becomes 1.
        PlayerPrefs.SetString("joker3_kanto", "K");
        Moteur.Charger("victoire");
        Moteur.Trame();

        Assert.Equal("5/151", Trouver("score").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal(5, PlayerPrefs.GetInt("nb_pokemons_kanto"));
        Assert.Equal("+ 2", Trouver("gain").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal(12, PlayerPrefs.GetInt("pokedollars"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("joker3_kanto"));
        Assert.Equal(1, PlayerPrefs.GetInt("activation_enlever_lettres_kanto"));
        // After the draw the list holds 150 entries, excludes 25, the one just shown, and contains
        // the newly drawn dernier_pokemon_kanto.
        string[] reste = PlayerPrefs.GetString("pokemons_kanto").Split(',');
        Assert.Equal(150, reste.Length);
        Assert.DoesNotContain("25", reste);
        Assert.Contains(PlayerPrefs.GetInt("dernier_pokemon_kanto").ToString(), reste);
        // The seven letter answer fills r1 to r7, one letter per slot, and r8 is hidden with a
        // zero x scale.
        for (int k = 1; k <= 7; k++)
        {
            Assert.Equal("Alphabet/Choix/" + "PIKACHU"[k - 1], Sprite("r" + k));
        }
        Assert.Equal(0f, Trouver("r8").transform.localScale.x);
        // Exactly one sound, victoire, must be played.
        Assert.Equal(new[] { "victoire" }, Moteur.sons);
    }

    [Fact]
    public void La_derniere_creature_vide_la_liste_et_mene_a_la_fin()
    {
        Kanto(151, 150);
        // With only 151 left, the list becomes empty, 151 stays the last shown, and it is also
        // removed from pokemons_tout.
        PlayerPrefs.SetString("pokemons_kanto", "151");
        Moteur.Charger("victoire");
        Moteur.Trame();
        Assert.Equal(string.Empty, PlayerPrefs.GetString("pokemons_kanto"));
        Assert.Equal(151, PlayerPrefs.GetInt("dernier_pokemon_kanto"));
        Assert.DoesNotContain("151", PlayerPrefs.GetString("pokemons_tout").Split(','));
        Toucher("");
        Moteur.Trame();
        Assert.Equal("reussite_region", Application.loadedLevelName);

        // The same case for Tout, with last entry 493, is checked without a frame after loading,
        // and then leads to reussite_jeu.
        PlayerPrefs.SetString("region", "Tout");
        PlayerPrefs.SetString("pokemons_tout", "493");
        PlayerPrefs.SetInt("dernier_pokemon_tout", 493);
        PlayerPrefs.SetInt("nb_pokemons_tout", 492);
        Moteur.Charger("victoire");
        Assert.Equal(string.Empty, PlayerPrefs.GetString("pokemons_tout"));
        Toucher("");
        Moteur.Trame();
        Assert.Equal("reussite_jeu", Application.loadedLevelName);
    }

    [Fact]
    public void Le_tirage_peut_donner_la_derniere_entree()
    {
        Demarrer();
        string[] regions = { "Tout", "Kanto", "Johto", "Hoenn", "Sinnoh" };
        // First number of each region, in the order of regions; Tout starts at 1 like Kanto.
        int[] premiers = { 1, 1, 152, 252, 387 };
        for (int r = 0; r < regions.Length; r++)
        {
            string cle = regions[r].ToLower();
            int n = premiers[r];
            PlayerPrefs.SetString("region", regions[r]);
            HashSet<int> tires = new HashSet<int>();
            // Each round resets a three entry list starting at n, with n as the last shown, so
            // only n+1 and n+2 may be drawn. Up to 60 draws must produce both, for example 153 and
            // 154 for Johto.
            for (int i = 0; i < 60 && tires.Count < 2; i++)
            {
                PlayerPrefs.SetString("pokemons_" + cle, n + "," + (n + 1) + "," + (n + 2));
                PlayerPrefs.SetInt("dernier_pokemon_" + cle, n);
                Moteur.Charger("victoire");
                tires.Add(PlayerPrefs.GetInt("dernier_pokemon_" + cle));
            }
            Assert.Equal(new HashSet<int> { n + 1, n + 2 }, tires);
        }
    }
}
