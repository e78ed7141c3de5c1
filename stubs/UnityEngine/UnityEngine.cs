// Stand-in for the Unity engine (not the engine itself): only the members that the scripts call,
// plus Moteur, the engine's part that loads a scene built by the host and runs its scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// The loaded scene's components of type T, in the order the host made them.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Moteur.objets.SelectMany(objet => objet.GetComponentsInChildren<T>()).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponentsInChildren<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// An object of the loaded scene; it has no children, so GetComponentsInChildren gives its own
    /// components.
    /// </summary>
    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal List<Component> composants = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Moteur.objets.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T composant = new T();
            composant.gameObject = this;
            composants.Add(composant);
            return composant;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return composants.OfType<T>().ToArray();
        }
    }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>
    /// A blank placeholder: the art is not part of the project.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// No sound device: Play records the name of the object that played.
    /// </summary>
    public class AudioSource : Component
    {
        public void Play()
        {
            Moteur.sons.Add(gameObject.name);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Gives a blank placeholder named after the path asked for.
        /// </summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    /// <summary>
    /// Values kept in memory, read from the file chemin at first use and written back by Save
    /// (Application.Quit saves). A missing key reads 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        public static string chemin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "unity3d", "PlayerPrefs.txt");
        static Dictionary<string, object> valeurs;

        static Dictionary<string, object> Valeurs()
        {
            if (valeurs == null)
            {
                valeurs = new Dictionary<string, object>();
                if (File.Exists(chemin))
                {
                    foreach (string ligne in File.ReadAllLines(chemin))
                    {
                        string[] champs = ligne.Split('\t', 3);
                        valeurs[champs[1]] = champs[0] == "i" ? int.Parse(champs[2]) : champs[2];
                    }
                }
            }
            return valeurs;
        }

        public static int GetInt(string key)
        {
            return Valeurs().TryGetValue(key, out object valeur) && valeur is int entier ? entier : 0;
        }

        public static void SetInt(string key, int value)
        {
            Valeurs()[key] = value;
        }

        public static string GetString(string key)
        {
            return Valeurs().TryGetValue(key, out object valeur) && valeur is string texte ? texte : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Valeurs()[key] = value;
        }

        public static void DeleteKey(string key)
        {
            Valeurs().Remove(key);
        }

        public static void DeleteAll()
        {
            Valeurs().Clear();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(chemin)));
            File.WriteAllLines(chemin, Valeurs().Select(v => (v.Value is int ? "i\t" : "s\t") + v.Key + "\t" + v.Value));
        }
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch,
        English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic,
        Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese,
        Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, Unknown
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The machine's language, from the English name of its culture's language.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage langue;
                return Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out langue) ? langue : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// The scene is replaced after the current frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Moteur.scene_suivante = name;
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            Moteur.quitte = true;
        }

        /// <summary>
        /// No browser: the address is recorded.
        /// </summary>
        public static void OpenURL(string url)
        {
            Moteur.urls.Add(url);
        }
    }

    public static class Random
    {
        static System.Random generateur = new System.Random();

        /// <summary>
        /// max is excluded; min is returned when the two are equal.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generateur.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The engine's part that runs scripts: Charger empties the scene, lets the host build the named
    /// one, then calls every component's Awake, then every Start; Trame calls every Update, then
    /// loads the scene that Application.LoadLevel asked for; Toucher is a tap.
    /// </summary>
    public static class Moteur
    {
        public static Action<string> construire_scene;
        public static List<GameObject> objets = new List<GameObject>();
        public static List<string> sons = new List<string>();
        public static List<string> urls = new List<string>();
        public static string scene_suivante;
        public static bool quitte;

        public static void Charger(string scene)
        {
            objets.Clear();
            scene_suivante = null;
            Application.loadedLevelName = scene;
            construire_scene(scene);
            Appeler("Awake");
            Appeler("Start");
        }

        public static void Trame()
        {
            Appeler("Update");
            if (scene_suivante != null)
            {
                Charger(scene_suivante);
            }
        }

        public static void Toucher(Component composant)
        {
            Appeler(composant, "OnRightPointerClick");
        }

        static void Appeler(string methode)
        {
            foreach (GameObject objet in objets.ToArray())
            {
                foreach (Component composant in objet.composants.ToArray())
                {
                    Appeler(composant, methode);
                }
            }
        }

        static void Appeler(Component composant, string methode)
        {
            MethodInfo info = composant.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                info.Invoke(composant, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Only the namespace is imported by the scripts.
    /// </summary>
    internal class EventSystem
    {
    }
}
