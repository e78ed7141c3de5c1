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
