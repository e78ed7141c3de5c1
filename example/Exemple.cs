// The start: a text host that does the engine's part, since scenes are not part of the project.
// Scenes builds the startup, game, victory and completion scenes; Main runs frames, prints each
// screen and taps the object that a line names (a tile 0-11, an answer slot s1-s11, "" for the
// next creature on the victory screen); q quits.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static T Objet<T>(string nom) where T : Component, new()
    {
        return new GameObject(nom).AddComponent<T>();
    }

    static Text Texte(Component script)
    {
        return script.gameObject.AddComponent<Text>();
    }

    /// <summary>
    /// Slot k shows letter k of every name of k letters or more.
    /// </summary>
    static void Positions(Component lettre, int k)
    {
        for (int n = k; n <= 11; n++)
        {
            lettre.GetType().GetField("position_" + n + "_caracteres").SetValue(lettre, k);
        }
    }

    public static void Construire(string scene)
    {
        if (scene == "demarrage")
        {
            Objet<Initialisation>("initialisation");
            Objet<GoogleMobileAdsDemoScript>("publicite");
        }
        else if (scene == "jeu")
        {
            Jeu jeu = Objet<Jeu>("jeu");
            jeu.ajout = Objet<AudioSource>("ajout");
            jeu.retrait = Objet<AudioSource>("retrait");
            jeu.fail = Objet<AudioSource>("fail");
            Objet<Shuffle>("shuffle");
            Objet<ImagePokemon>("pokemon").gameObject.AddComponent<Image>();
            TexteScore score = Objet<TexteScore>("score");
            score.Bro = Texte(score);
            TextePokedollar pokedollars = Objet<TextePokedollar>("pokedollars");
            pokedollars.Bro = Texte(pokedollars);
            for (int i = 0; i < 12; i++)
            {
                BoutonLettre bouton = Objet<BoutonLettre>(i.ToString());
                bouton.position = i;
                bouton.gameObject.AddComponent<Image>();
            }
            for (int k = 1; k <= 11; k++)
            {
                ChoixLettre choix = Objet<ChoixLettre>("s" + k);
                choix.gameObject.AddComponent<Image>();
                Positions(choix, k);
            }
        }
        else if (scene == "victoire")
        {
            // TexteScore reads the creature that ImagePokemon then replaces, and ImagePokemon reads
            // passer_pokemon before TextePokedollarVictoire resets it.
            TexteScore score = Objet<TexteScore>("score");
            score.victoire = true;
            score.Bro = Texte(score);
            ImagePokemon pokemon = Objet<ImagePokemon>("pokemon");
            pokemon.victoire = true;
            pokemon.gameObject.AddComponent<Image>();
            TextePokedollarVictoire gain = Objet<TextePokedollarVictoire>("gain");
            gain.Bro = Texte(gain);
            Objet<AudioVictoire>("victoire").gameObject.AddComponent<AudioSource>();
            for (int k = 1; k <= 11; k++)
            {
                ChoixLettreReponse reponse = Objet<ChoixLettreReponse>("r" + k);
                reponse.gameObject.AddComponent<Image>();
                Positions(reponse, k);
            }
            Objet<RedirectionScene>("").scene = "jeu";
        }
        else if (scene == "reussite_region" || scene == "reussite_jeu")
        {
            TexteRegion region = Objet<TexteRegion>("region");
            region.region_terminee = true;
            region.Bro = Texte(region);
        }
    }
}

public static class Exemple
{
    static void Trames()
    {
        for (int i = 0; i < 3; i++)
        {
            Moteur.Trame();
        }
    }

    static void Afficher()
    {
        Console.WriteLine("== " + Application.loadedLevelName);
        foreach (GameObject objet in Moteur.objets)
        {
            foreach (Text texte in objet.GetComponentsInChildren<Text>())
            {
                Console.WriteLine(objet.name + ": " + texte.text);
            }
            foreach (Image image in objet.GetComponentsInChildren<Image>())
            {
                if (image.sprite != null && objet.transform.localScale.x != 0f)
                {
                    Console.WriteLine(objet.name + ": " + image.sprite.name);
                }
            }
        }
        if (Moteur.sons.Count > 0)
        {
            Console.WriteLine("sons: " + string.Join(", ", Moteur.sons));
            Moteur.sons.Clear();
        }
    }

    static void Main()
    {
        Moteur.construire_scene = Scenes.Construire;
        Moteur.Charger("demarrage");
        Moteur.Charger("jeu");
        Trames();
        while (!Moteur.quitte)
        {
            Afficher();
            if (Application.loadedLevelName.StartsWith("reussite"))
            {
                break;
            }
            Console.Write("> ");
            string ligne = Console.ReadLine();
            if (ligne == null || ligne == "q")
            {
                Application.Quit();
            }
            else
            {
                foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
                {
                    if (script.gameObject.name == ligne.Trim())
                    {
                        Moteur.Toucher(script);
                    }
                }
                Trames();
            }
        }
    }
}
