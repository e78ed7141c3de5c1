using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, the loaded scene, the Instance fields).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on empty PlayerPrefs saved to a file of its own, with nothing played or opened.
/// </summary>
public abstract class Outils
{
    protected Outils()
    {
        PlayerPrefs.chemin = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        PlayerPrefs.DeleteAll();
        Moteur.sons.Clear();
        Moteur.urls.Clear();
        Moteur.quitte = false;
    }

    /// <summary>
    /// The first-launch setup through the start's startup scene; later loads use the start's scenes.
    /// </summary>
    protected static void Demarrer()
    {
        Moteur.construire_scene = Scenes.Construire;
        Moteur.Charger("demarrage");
    }

    /// <summary>
    /// After the setup, the game scene for creature numero in English.
    /// </summary>
    protected static void Jouer(int numero)
    {
        Demarrer();
        PlayerPrefs.SetString("langue", "English");
        PlayerPrefs.SetInt("dernier_pokemon_tout", numero);
        Moteur.Charger("jeu");
        Moteur.Trame();
    }

    /// <summary>
    /// The object named nom in the loaded scene.
    /// </summary>
    protected static GameObject Trouver(string nom)
    {
        return Moteur.objets.Find(objet => objet.name == nom);
    }

    /// <summary>
    /// The sprite drawn on the object named nom.
    /// </summary>
    protected static string Sprite(string nom)
    {
        return Trouver(nom).GetComponentsInChildren<Image>()[0].sprite.name;
    }

    /// <summary>
    /// The name of the first tile showing lettre.
    /// </summary>
    protected static string Tuile(char lettre)
    {
        for (int i = 0; i < 12; i++)
        {
            if (Sprite(i.ToString()) == "Alphabet/Bouton/" + lettre)
            {
                return i.ToString();
            }
        }
        return null;
    }

    /// <summary>
    /// Taps, for each letter, the first tile showing it.
    /// </summary>
    protected static void Epeler(string lettres)
    {
        foreach (char lettre in lettres)
        {
            Toucher(Tuile(lettre));
        }
    }

    /// <summary>
    /// A tap on the scripts of the object named nom, then a frame.
    /// </summary>
    protected static void Toucher(string nom)
    {
        foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (script.gameObject.name == nom)
            {
                Moteur.Toucher(script);
            }
        }
        Moteur.Trame();
    }
}
