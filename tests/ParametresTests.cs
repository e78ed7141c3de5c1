using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParametresTests : Outils
{
    static T Option<T>(string nom) where T : Component, new()
    {
        T option = Objet<T>();
        option.gameObject.name = nom;
        option.GetType().GetField("ImageCheck")?.SetValue(option, new Sprite { name = "check" });
        option.GetType().GetField("ImageNonCheck")?.SetValue(option, new Sprite { name = "non" });
        option.GetType().GetField("ImageFrancais")?.SetValue(option, new Sprite { name = "francais" });
        option.GetType().GetField("ImageAnglais")?.SetValue(option, new Sprite { name = "anglais" });
        return option;
    }

    [Fact]
    public void Choisir_la_langue()
    {
        Jouer(1);
        Assert.Equal("BULBASAUR", Jeu.Instance.GetPokemonATrouver());
        Scene("parametres", () =>
        {
            Option<ChangerLangue>("French").langue = "French";
            Option<CheckLangue>("coche_fr").langue = "French";
            Option<CheckLangue>("coche_en").langue = "English";
            Option<ImageLangueUpdate>("drapeau");
            Option<ImageLangueStart>("drapeau_start");
            TexteLangueStart texte = Option<TexteLangueStart>("titre");
            texte.texte_francais = "Langue\\nchoisie";
            texte.texte_anglais = "Language";
            texte.Bro = texte.GetComponent<Text>();
            RedirectionScene retour = Option<RedirectionScene>("retour");
            retour.retour_parametres = true;
            retour.scene = "jeu";
        });
        Moteur.Charger("parametres");
        Moteur.Trame();
        Assert.Equal("non", Sprite("coche_fr"));
        Assert.Equal("check", Sprite("coche_en"));
        Assert.Equal("anglais", Sprite("drapeau"));

        Toucher("French");
        Assert.Equal("check", Sprite("coche_fr"));
        Assert.Equal("non", Sprite("coche_en"));
        Assert.Equal("francais", Sprite("drapeau"));
        Assert.Equal(0, PlayerPrefs.GetInt("menu_effacer_donnees"));
        PlayerPrefs.SetInt("menu_effacer_donnees", 1);
        Toucher("French");
        Assert.Equal(1, PlayerPrefs.GetInt("menu_effacer_donnees"));

        Moteur.Charger("parametres");
        Assert.Equal("Langue\nchoisie", Trouver("titre").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal("francais", Sprite("drapeau_start"));
        Toucher("retour");
        Assert.Equal("BULBIZARRE", Jeu.Instance.GetPokemonATrouver());
    }

    [Fact]
    public void Choisir_la_region()
    {
        Jouer(25);
        Epeler("P");
        Scene("parametres", () =>
        {
            Option<ChangerRegion>("Kanto").region = "Kanto";
            Option<CheckRegion>("coche_kanto").region = "Kanto";
            Option<CheckRegion>("coche_tout").region = "Tout";
            TexteRegion texte = Option<TexteRegion>("region");
            texte.Bro = texte.GetComponent<Text>();
            NbPokemonRegion nombre = Option<NbPokemonRegion>("nombre");
            nombre.region = "Kanto";
            nombre.Bro = nombre.GetComponent<Text>();
            RedirectionScene retour = Option<RedirectionScene>("retour");
            retour.retour_parametres = true;
            retour.scene = "jeu";
        });
        PlayerPrefs.SetInt("nb_pokemons_kanto", 3);
        Moteur.Charger("parametres");
        Assert.Equal("(All)", Trouver("region").GetComponentsInChildren<Text>()[0].text);
        Assert.Equal("Kanto (3/151)", Trouver("nombre").GetComponentsInChildren<Text>()[0].text);
        Moteur.Trame();
        Assert.Equal("check", Sprite("coche_tout"));

        Toucher("Kanto");
        Assert.Equal("check", Sprite("coche_kanto"));
        Assert.Equal("non", Sprite("coche_tout"));
        Moteur.Charger("parametres");
        Assert.Equal("(Kanto)", Trouver("region").GetComponentsInChildren<Text>()[0].text);

        Toucher("retour");
        Moteur.Trame();
        Assert.StartsWith("Pokemons/Kanto/", Sprite("pokemon"));
        Assert.Equal("Alphabet/Choix/vide", Sprite("s1"));

        Epeler(Jeu.Instance.GetPokemonATrouver().Substring(0, 1));
        Moteur.Charger("parametres");
        Toucher("retour");
        Moteur.Trame();
        Assert.Equal("Alphabet/Choix/" + Jeu.Instance.GetPokemonATrouver()[0], Sprite("s1"));
    }

    [Fact]
    public void Le_lien_du_studio_s_ouvre()
    {
        PelmeDex lien = null;
        Charger(() => lien = Objet<PelmeDex>());
        Moteur.Toucher(lien);
        Assert.Equal(new[] { "http://www.studio.example" }, Moteur.urls);
    }

    [Fact]
    public void Naviguer_puis_quitter_en_gardant_les_donnees()
    {
        Jouer(25);
        Scene("aide", () => Option<RedirectionScene>("quitter").quitter = true);
        Trouver("pokedollars").AddComponent<RedirectionScene>().scene = "aide";
        Toucher("pokedollars");
        Assert.Equal("aide", Application.loadedLevelName);

        PlayerPrefs.SetInt("pokedollars", 7);
        Toucher("quitter");
        Assert.True(Moteur.quitte);
        Assert.Contains("i\tpokedollars\t7", File.ReadAllLines(PlayerPrefs.chemin));
    }
}
