/*
 * Plays creature 25 by taps: tiles fill slots, slots give tiles back, a full wrong answer is
 * marked, and the right one loads the victory scene. Also checks that nothing plays when
 * activation_audio is 1, and the score and balance texts of a region.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JeuTests : Outils
{
    [Fact]
    public void Une_partie_du_premier_tap_a_la_victoire()
    {
        Jouer(25);
        Assert.Equal("Pokemons/Kanto/025", Sprite("pokemon"));
        Assert.Equal("Alphabet/Choix/vide", Sprite("s7"));
        // A seven-letter name uses slots s1 to s7, and s8 is scaled to zero.
        Assert.Equal(0f, Trouver("s8").transform.localScale.x);

        string tuile = Tuile('P');
        Toucher(tuile);
        Assert.Equal("Alphabet/Choix/P", Sprite("s1"));
        Assert.Equal("Alphabet/Bouton/defaut", Sprite(tuile));
        Toucher("s1");
        Assert.Equal("Alphabet/Choix/vide", Sprite("s1"));
        Assert.Equal("Alphabet/Bouton/P", Sprite(tuile));
        // One tap each way records ajout, then retrait.
        Assert.Equal(new[] { "ajout", "retrait" }, Moteur.sons);

        Epeler("IPKACHU");
        for (int k = 1; k <= 7; k++)
        {
            // A full wrong answer turns every slot to its Erreur sprite and plays fail.
            Assert.Equal("Alphabet/Erreur/" + "IPKACHU"[k - 1], Sprite("s" + k));
        }
        Assert.Equal("fail", Moteur.sons[Moteur.sons.Count - 1]);

        // Emptying the first two slots and spelling PI completes PIKACHU.
        Toucher("s1");
        Toucher("s2");
        Epeler("PI");
        Assert.Equal("victoire", Application.loadedLevelName);
    }

    [Fact]
    public void Sans_le_son_rien_ne_joue()
    {
        Jouer(25);
        PlayerPrefs.SetInt("activation_audio", 1);
        Epeler("IPKACHU");
        Toucher("s1");
        Toucher("s2");
        Epeler("PI");
        Assert.Equal("victoire", Application.loadedLevelName);
        Assert.Empty(Moteur.sons);
    }

    [Fact]
    public void Le_score_et_les_pokedollars_de_la_region()
    {
        Demarrer();
        PlayerPrefs.SetString("region", "Kanto");
        PlayerPrefs.SetInt("nb_pokemons_kanto", 4);
        PlayerPrefs.SetInt("pokedollars", 12);
        Moteur.Charger("jeu");
        // With nb_pokemons_kanto at 4 the score reads 5/151, Kanto's range holding 151 creatures.
        Assert.Equal("5/151", Trouver("score").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal("12", Trouver("pokedollars").GetComponentsInChildren<Text>()[0].text);
    }
}
