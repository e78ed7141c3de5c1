/*
 * Checks what the first launch writes to PlayerPrefs and how a restart from settings runs the
 * setup again. The first test reads the name and letter lists of both languages and each region's
 * creature range. The second writes values, reloads the startup scene with the setup key present,
 * then restarts and expects those values reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InitialisationTests : Outils
{
    static readonly string[] regions = { "tout", "kanto", "johto", "hoenn", "sinnoh" };

    [Fact]
    public void Le_premier_lancement_ecrit_les_noms_les_lettres_et_les_listes()
    {
        Demarrer();

        foreach (string langue in new[] { "fr", "en" })
        {
            string[] noms = PlayerPrefs.GetString("pokedex_" + langue).Split(',');
            string[] lettres = PlayerPrefs.GetString("lettres_aleatoires_" + langue).Split(',');
            // Each language lists 493 names of one to ten capitals, and each letter string has
            // twelve letters starting with its name, so a name leaves 2 to 11 spare letters.
            Assert.Equal(493, noms.Length);
            Assert.Equal(493, lettres.Length);
            for (int i = 0; i < noms.Length; i++)
            {
                Assert.Matches("^[A-Z]{1,10}$", noms[i]);
                Assert.Matches("^" + noms[i] + "[A-Z]*$", lettres[i]);
                Assert.Equal(12, lettres[i].Length);
            }
        }
        // Index 24 holds creature 25, the one the game tests play.
        Assert.Equal("PIKACHU", PlayerPrefs.GetString("pokedex_fr").Split(',')[24]);
        Assert.Equal("ARCEUS", PlayerPrefs.GetString("pokedex_en").Split(',')[492]);

        int[] premiers = { 1, 1, 152, 252, 387 };
        int[] derniers = { 493, 151, 251, 386, 493 };
        for (int r = 0; r < regions.Length; r++)
        {
            // Region r's list is the numbers premiers[r] to derniers[r] joined by commas; for
            // Johto that is 152 to 251, 100 numbers.
            string liste = string.Join(",", Enumerable.Range(premiers[r], derniers[r] - premiers[r] + 1));
            Assert.Equal(liste, PlayerPrefs.GetString("pokemons_" + regions[r]));
            Assert.InRange(PlayerPrefs.GetInt("dernier_pokemon_" + regions[r]), premiers[r], derniers[r]);
            Assert.Equal(1, PlayerPrefs.GetInt("activation_enlever_lettres_" + regions[r]));
        }
        Assert.Equal("Tout", PlayerPrefs.GetString("region"));
        Assert.Equal(1, PlayerPrefs.GetInt("quitter_jeu"));
        Assert.Equal(1, PlayerPrefs.GetInt("passer_pokemon"));
        Assert.Equal(1, PlayerPrefs.GetInt("initialisation"));
    }

    [Fact]
    public void Recommencer_relance_la_mise_en_place_et_la_cle_presente_rien_ne_change()
    {
        Demarrer();
        PlayerPrefs.SetInt("pokedollars", 40);
        PlayerPrefs.SetInt("nb_pokemons_kanto", 3);
        PlayerPrefs.SetString("joker2_kanto", "A");
        PlayerPrefs.SetString("region", "Kanto");

        // With the setup key already at 1, reloading the startup scene keeps the balance and the
        // region.
        Moteur.Charger("demarrage");
        Assert.Equal(40, PlayerPrefs.GetInt("pokedollars"));
        Assert.Equal("Kanto", PlayerPrefs.GetString("region"));

        Moteur.Charger("parametres");
        Moteur.Toucher(Trouver("recommencer").GetComponentsInChildren<RedirectionScene>()[0]);
        // The tap clears the setup key before any frame; the frame then loads the startup scene,
        // whose setup sets the key back and resets the values written above.
        Assert.Equal(0, PlayerPrefs.GetInt("initialisation"));
        Moteur.Trame();
        Assert.Equal("demarrage", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("initialisation"));
        Assert.Equal(0, PlayerPrefs.GetInt("pokedollars"));
        Assert.Equal(0, PlayerPrefs.GetInt("nb_pokemons_kanto"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("joker2_kanto"));
        Assert.Equal("Tout", PlayerPrefs.GetString("region"));
    }
}
