/*
 * Drives the settings screen through simulated touches and checks what it changes in the game.
 * Switching language swaps the two check sprites and the flag, then renames the creature to find
 * and the screen title. Choosing a region filters the next creature and clears the spelled letter.
 * The studio button records a single URL. A finished region leads through its end screen to
 * settings, where quitting writes the found count to the preferences file.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParametresTests : Outils
{
    /// <summary>
    /// Compares labels by reading the text of the first Text component under the named object.
    /// </summary>
    static string Texte(string nom)
    {
        return Trouver(nom).GetComponentsInChildren<Text>()[0].text;
    }

    [Fact]
    public void Choisir_la_langue()
    {
        // The English name at the start is the baseline for the French name checked after
        // returning from settings.
        Jouer(1);
        Assert.Equal("BULBASAUR", Jeu.Instance.GetPokemonATrouver());
        Toucher("parametres");
        Moteur.Trame();
        Assert.Equal("ImageNonCheck", Sprite("French"));
        Assert.Equal("ImageCheck", Sprite("English"));
        Assert.Equal("ImageAnglais", Sprite("drapeau"));

        Toucher("French");
        Assert.Equal("ImageCheck", Sprite("French"));
        Assert.Equal("ImageNonCheck", Sprite("English"));
        Assert.Equal("ImageFrancais", Sprite("drapeau"));
        Assert.Equal(0, PlayerPrefs.GetInt("menu_effacer_donnees"));
        // Touching the already selected French option must leave this preference as it is: it
        // reads 0 after the first switch, is set to 1 here, and still reads 1 after the second
        // touch.
        PlayerPrefs.SetInt("menu_effacer_donnees", 1);
        Toucher("French");
        Assert.Equal(1, PlayerPrefs.GetInt("menu_effacer_donnees"));

        // Returning reloads the creature name in the new language, and reopening settings shows
        // the title text and flag in French.
        Toucher("retour");
        Assert.Equal("BULBIZARRE", Jeu.Instance.GetPokemonATrouver());
        Toucher("parametres");
        Assert.Equal("Paramètres", Texte("titre"));
        Assert.Equal("ImageFrancais", Sprite("titre"));
    }

    [Fact]
    public void Choisir_la_region()
    {
        Jouer(25);
        // Spelling P fills slot s1, and a round trip through settings without a region change
        // keeps that letter.
        Epeler("P");
        Toucher("parametres");
        Toucher("retour");
        Moteur.Trame();
        Assert.Equal("Alphabet/Choix/P", Sprite("s1"));

        // With 3 found, the Kanto entry reads 3 of 151, while the region label still reads (All)
        // because Tout is selected.
        PlayerPrefs.SetInt("nb_pokemons_kanto", 3);
        Toucher("parametres");
        Assert.Equal("(All)", Texte("region"));
        Assert.Equal("Kanto (3/151)", Texte("Kanto"));
        Moteur.Trame();
        Assert.Equal("ImageCheck", Sprite("Tout"));
        Toucher("Kanto");
        Assert.Equal("ImageCheck", Sprite("Kanto"));
        Assert.Equal("ImageNonCheck", Sprite("Tout"));

        // After the region change, the creature sprite comes from the Kanto folder and slot s1 is
        // reset to the empty sprite.
        Toucher("retour");
        Moteur.Trame();
        Assert.StartsWith("Pokemons/Kanto/", Sprite("pokemon"));
        Assert.Equal("Alphabet/Choix/vide", Sprite("s1"));
    }

    [Fact]
    public void Le_lien_du_studio_s_ouvre()
    {
        Demarrer();
        Moteur.Charger("parametres");
        Toucher("studio");
        // Exactly one URL must be recorded, and nothing else.
        Assert.Equal(new[] { "http://www.studio.example" }, Moteur.urls);
    }

    [Fact]
    public void La_fin_d_une_region_mene_aux_parametres_et_quitter_garde_la_progression()
    {
        Demarrer();
        PlayerPrefs.SetString("region", "Kanto");
        // With all 151 Kanto creatures counted as found, one frame of the game scene lands on
        // reussite_region instead of a round.
        PlayerPrefs.SetInt("nb_pokemons_kanto", 151);
        Moteur.Charger("jeu");
        Moteur.Trame();
        Assert.Equal("reussite_region", Application.loadedLevelName);

        Toucher("parametres");
        Assert.Equal("parametres", Application.loadedLevelName);
        Toucher("quitter");
        Assert.True(Moteur.quitte);
        // The saved file holds one tab separated line per key, with type i, key and value, so the
        // 151 survives quitting.
        Assert.Contains("i\tnb_pokemons_kanto\t151", File.ReadAllLines(PlayerPrefs.chemin));
    }
}
