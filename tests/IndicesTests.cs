/*
 * Tests the three paid hints and the return from help, each starting from the game on creature 25
 * in English with a set pokedollar balance. Tuiles snapshots the twelve tile sprites so a test can
 * compare the board before and after a hint. Outils.Toucher runs a frame after each tap, and the
 * extra frames let the game scene update after it loads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The hints are buttons of the help scene, which goes back to the game in resume mode.
/// </summary>
public class IndicesTests : Outils
{
    static string[] Tuiles()
    {
        return Enumerable.Range(0, 12).Select(i => Sprite(i.ToString())).ToArray();
    }

    [Fact]
    public void Reveler_une_lettre()
    {
        Jouer(25);
        PlayerPrefs.SetInt("pokedollars", 30);
        string[] avant = Tuiles();
        Toucher("aide");
        Assert.Equal("ImageOK", Sprite("lettre"));

        Toucher("lettre");
        Moteur.Trame();
        Assert.Equal("jeu", Application.loadedLevelName);
        // Revealing one letter takes the balance from 30 to 15.
        Assert.Equal(15, PlayerPrefs.GetInt("pokedollars"));
        // Exactly one of joker1_tout to joker7_tout must be set; Single fails if none or several
        // are, and k is that slot.
        int k = Enumerable.Range(1, 7).Single(i => PlayerPrefs.GetString("joker" + i + "_tout") != string.Empty);
        // The revealed letter is letter k of PIKACHU; for k = 3 it is K.
        string lettre = "PIKACHU"[k - 1].ToString();
        Assert.Equal(lettre, PlayerPrefs.GetString("joker" + k + "_tout"));
        Assert.Equal("Alphabet/Bonus/" + lettre, Sprite("s" + k));
        string[] apres = Tuiles();
        // The revealed letter leaves the board: one fewer tile shows it, and exactly one tile
        // shows the default sprite.
        Assert.Equal(avant.Count(t => t == "Alphabet/Bouton/" + lettre) - 1, apres.Count(t => t == "Alphabet/Bouton/" + lettre));
        Assert.Equal(1, apres.Count(t => t == "Alphabet/Bouton/defaut"));
    }

    [Fact]
    public void Retirer_les_lettres_en_trop()
    {
        Jouer(25);
        PlayerPrefs.SetInt("pokedollars", 19);
        Toucher("aide");
        // With a balance of 19 the button draws ImageFaux, and the tap neither leaves help nor
        // spends anything.
        Assert.Equal("ImageFaux", Sprite("retirer"));
        Toucher("retirer");
        Assert.Equal("aide", Application.loadedLevelName);
        Assert.Equal(19, PlayerPrefs.GetInt("pokedollars"));

        PlayerPrefs.SetInt("pokedollars", 20);
        Toucher("retirer");
        Moteur.Trame();
        Assert.Equal("jeu", Application.loadedLevelName);
        // With 20 the removal costs all 20, and the region's removal flag drops to 0, so help then
        // draws ImageInterdit.
        Assert.Equal(0, PlayerPrefs.GetInt("pokedollars"));
        Assert.Equal(0, PlayerPrefs.GetInt("activation_enlever_lettres_tout"));
        // Substring(16) strips Alphabet/Bouton/, and the letters left must be exactly those of
        // PIKACHU in any order.
        string[] restantes = Tuiles().Where(t => t != "Alphabet/Bouton/defaut").Select(t => t.Substring(16)).OrderBy(t => t).ToArray();
        Assert.Equal("PIKACHU".Select(c => c.ToString()).OrderBy(t => t), restantes);

        Toucher("aide");
        Assert.Equal("ImageInterdit", Sprite("retirer"));
    }

    [Fact]
    public void Passer_la_creature()
    {
        Jouer(25);
        PlayerPrefs.SetInt("pokedollars", 30);
        Toucher("aide");
        Toucher("passer");
        Assert.Equal("victoire", Application.loadedLevelName);
        // Passing earns nothing and costs 25, so 30 becomes 5.
        Assert.Equal("+ 0", Trouver("gain").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal(5, PlayerPrefs.GetInt("pokedollars"));
    }

    [Fact]
    public void Le_plateau_revient_apres_l_aide()
    {
        Jouer(25);
        // The tile index of P is taken before spelling and tapped again after the return.
        string p = Tuile('P');
        Epeler("PK");
        string[] avant = Tuiles();
        Toucher("aide");
        Toucher("retour");
        Moteur.Trame();
        Moteur.Trame();
        Assert.Equal("jeu", Application.loadedLevelName);
        // The board and the two placed letters come back unchanged after the trip through help.
        Assert.Equal(avant, Tuiles());
        Assert.Equal("Alphabet/Choix/P", Sprite("s1"));
        Assert.Equal("Alphabet/Choix/K", Sprite("s2"));
        Assert.Equal(1, PlayerPrefs.GetInt("quitter_jeu"));
        Assert.Equal(0, PlayerPrefs.GetInt("increment_quitter_jeu"));

        // Emptying s1 and tapping the same tile puts P back, so the tile indices survive the round
        // trip.
        Toucher("s1");
        Toucher(p);
        Assert.Equal("Alphabet/Choix/P", Sprite("s1"));
    }
}
