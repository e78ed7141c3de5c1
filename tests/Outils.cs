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

    /// <summary>
    /// Loads a scene built by construire, as the engine would.
    /// </summary>
    protected static void Charger(Action construire)
    {
        Moteur.construire_scene = scene => construire();
        Moteur.Charger("test");
    }

    /// <summary>
    /// A new object holding a T, and a Text or Image for it to draw on.
    /// </summary>
    protected static T Objet<T>() where T : Component, new()
    {
        GameObject objet = new GameObject(typeof(T).Name);
        objet.AddComponent<Text>();
        objet.AddComponent<Image>();
        return objet.AddComponent<T>();
    }
}
