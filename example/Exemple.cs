// The start: a text host that does the engine's part, since scenes are not part of the project.
// Scenes builds every scene that the scripts load; Main runs frames, prints each screen with the
// names of the objects that can be tapped, and taps the object that a line names; q quits.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Creating the GameObject adds it to Moteur.objets, so the object joins the scene being built;
    /// the returned component is the only one it holds until the caller adds more.
    /// </summary>
    static T Objet<T>(string nom) where T : Component, new()
    {
        return new GameObject(nom).AddComponent<T>();
    }

    /// <summary>
    /// Adds to objet a T and the Image that it draws on; each sprite that the inspector sets is a
    /// blank placeholder named after its field.
    /// </summary>
    static T Dessin<T>(GameObject objet) where T : Component, new()
    {
        objet.AddComponent<Image>();
        T script = objet.AddComponent<T>();
        // GetFields without flags sees only public fields, and only those declared exactly as
        // Sprite are filled, each with a placeholder that bears the field's name.
        foreach (FieldInfo champ in typeof(T).GetFields().Where(champ => champ.FieldType == typeof(Sprite)))
        {
            champ.SetValue(script, new Sprite { name = champ.Name });
        }
        return script;
    }

    /// <summary>
    /// Callers set further flags on the returned button; the object name and the scene it leads to
    /// are given separately.
    /// </summary>
    static RedirectionScene Bouton(string nom, string scene)
    {
        RedirectionScene bouton = Objet<RedirectionScene>(nom);
        bouton.scene = scene;
        return bouton;
    }

    /// <summary>
    /// The Text goes on the script's own object, which is what the Bro fields receive and what
    /// Afficher prints under that object's name.
    /// </summary>
    static Text Texte(Component script)
    {
        return script.gameObject.AddComponent<Text>();
    }

    /// <summary>
    /// Slot k shows letter k of every name of k letters or more.
    /// </summary>
    static void Positions(Component lettre, int k)
    {
        // Fields position_k_caracteres through position_11_caracteres are set to k; for k = 3 the
        // loop sets the fields for names of 3 to 11 letters, so a two-letter name never fills slot
        // 3.
        for (int n = k; n <= 11; n++)
        {
            // The field is looked up by name, so each script passed here must declare every field
            // from position_1_caracteres to position_11_caracteres.
            lettre.GetType().GetField("position_" + n + "_caracteres").SetValue(lettre, k);
        }
    }

    /// <summary>
    /// Moteur.Charger calls this after emptying the scene and before Awake and Start, so every
    /// field set here is in place when the scripts first run; an unknown scene name builds nothing.
    /// </summary>
    public static void Construire(string scene)
    {
        if (scene == "demarrage")
        {
            // The startup scene has no tappable object; Main loads the game scene after it.
            Objet<Initialisation>("initialisation");
            Objet<GoogleMobileAdsDemoScript>("publicite");
        }
        else if (scene == "jeu")
        {
            Jeu jeu = Objet<Jeu>("jeu");
            // The three sources are named ajout, retrait and fail, and these names are what
            // AudioSource.Play records and Afficher lists under sons.
            jeu.ajout = Objet<AudioSource>("ajout");
            jeu.retrait = Objet<AudioSource>("retrait");
            jeu.fail = Objet<AudioSource>("fail");
            Objet<Shuffle>("shuffle");
            Objet<ImagePokemon>("pokemon").gameObject.AddComponent<Image>();
            TexteScore score = Objet<TexteScore>("score");
            score.Bro = Texte(score);
            TextePokedollar pokedollars = Objet<TextePokedollar>("pokedollars");
            pokedollars.Bro = Texte(pokedollars);
            // Twelve letter tiles named 0 to 11, each told its own index; the tests find tiles by
            // these names.
            for (int i = 0; i < 12; i++)
            {
                BoutonLettre bouton = Objet<BoutonLettre>(i.ToString());
                bouton.position = i;
                bouton.gameObject.AddComponent<Image>();
            }
            // Eleven answer slots named s1 to s11; slot k gets its index through Positions.
            for (int k = 1; k <= 11; k++)
            {
                ChoixLettre choix = Objet<ChoixLettre>("s" + k);
                choix.gameObject.AddComponent<Image>();
                Positions(choix, k);
            }
            Bouton("aide", "aide");
            Bouton("parametres", "parametres");
        }
        else if (scene == "aide")
        {
            // Each hint button carries one flag and an image script; passer leads to the victory
            // scene, the others back to the game.
            RedirectionScene lettre = Bouton("lettre", "jeu");
            lettre.ajouter_lettre = true;
            Dessin<ImageAjouterLettreStart>(lettre.gameObject);
            RedirectionScene retirer = Bouton("retirer", "jeu");
            retirer.retirer_lettres = true;
            Dessin<ImageRetirerLettresStart>(retirer.gameObject);
            RedirectionScene passer = Bouton("passer", "victoire");
            passer.passer_pokemon = true;
            Dessin<ImagePasserPokemonStart>(passer.gameObject);
            // The return button carries retour_aide and has no image script.
            Bouton("retour", "jeu").retour_aide = true;
            // Every button of the help scene sends the game back in resume mode.
            foreach (RedirectionScene bouton in UnityEngine.Object.FindObjectsOfType<RedirectionScene>())
            {
                // The loop runs after all four buttons exist, so it must stay after the last
                // Bouton call for each of them to get the flag.
                bouton.aide = true;
            }
            TextePokedollar pokedollars = Objet<TextePokedollar>("pokedollars");
            pokedollars.Bro = Texte(pokedollars);
        }
        else if (scene == "parametres")
        {
            TexteLangueStart titre = Objet<TexteLangueStart>("titre");
            titre.texte_francais = "Paramètres";
            titre.texte_anglais = "Settings";
            titre.Bro = Texte(titre);
            Dessin<ImageLangueStart>(titre.gameObject);
            // For each language, the object name, ChangerLangue and CheckLangue all carry the same
            // string.
            foreach (string langue in new[] { "French", "English" })
            {
                ChangerLangue changer = Objet<ChangerLangue>(langue);
                changer.langue = langue;
                Dessin<CheckLangue>(changer.gameObject).langue = langue;
            }
            Dessin<ImageLangueUpdate>(new GameObject("drapeau"));
            // One object per region holds the change script, its check image and the count text,
            // all given the same region string; Texte(changer) puts the count text on that object.
            foreach (string region in new[] { "Tout", "Kanto", "Johto", "Hoenn", "Sinnoh" })
            {
                ChangerRegion changer = Objet<ChangerRegion>(region);
                changer.region = region;
                Dessin<CheckRegion>(changer.gameObject).region = region;
                NbPokemonRegion nombre = changer.gameObject.AddComponent<NbPokemonRegion>();
                nombre.region = region;
                nombre.Bro = Texte(changer);
            }
            TexteRegion texte_region = Objet<TexteRegion>("region");
            texte_region.Bro = Texte(texte_region);
            ActivationAudio audio = Objet<ActivationAudio>("audio");
            audio.Bro = Texte(audio);
            Objet<PelmeDex>("studio");
            Bouton("recommencer", "demarrage").recommencer = true;
            // The quit button has no scene to load.
            Bouton("quitter", null).quitter = true;
            Bouton("retour", "jeu").retour_parametres = true;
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
            // Answer slots r1 to r11, set up through Positions like the game's slots.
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
            // Both completion scenes share one layout: the region text in its finished mode and a
            // button to the settings.
            TexteRegion region = Objet<TexteRegion>("region");
            region.region_terminee = true;
            region.Bro = Texte(region);
            Bouton("parametres", "parametres");
        }
    }
}

public static class Exemple
{
    /// <summary>
    /// Moteur.Trame loads a requested scene after its Updates, so if the first frame's Update calls
    /// LoadLevel, the new scene still gets two Updates here.
    /// </summary>
    static void Trames()
    {
        for (int i = 0; i < 3; i++)
        {
            Moteur.Trame();
        }
    }

    /// <summary>
    /// Prints the scene name, each object's texts and visible sprites, and the tappable objects,
    /// then empties sons and urls so each entry is reported once.
    /// </summary>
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
                // An object scaled to zero on x counts as hidden and its sprite is not printed; a
                // null sprite means none was set.
                if (image.sprite != null && objet.transform.localScale.x != 0f)
                {
                    Console.WriteLine(objet.name + ": " + image.sprite.name);
                }
            }
        }
        // An object is listed when it is visible and one of its scripts has OnRightPointerClick;
        // GetMethod here finds only public methods.
        Console.WriteLine("touches: " + string.Join(" ", Moteur.objets
            .Where(objet => objet.transform.localScale.x != 0f && objet.GetComponentsInChildren<MonoBehaviour>().Any(script => script.GetType().GetMethod("OnRightPointerClick") != null))
            .Select(objet => "[" + objet.name + "]")));
        if (Moteur.sons.Count > 0)
        {
            Console.WriteLine("sons: " + string.Join(", ", Moteur.sons));
            Moteur.sons.Clear();
        }
        if (Moteur.urls.Count > 0)
        {
            Console.WriteLine("urls: " + string.Join(", ", Moteur.urls));
            Moteur.urls.Clear();
        }
    }

    /// <summary>
    /// Scenes are built through Scenes.Construire; each turn prints, reads a line, taps the named
    /// object and runs frames until Moteur.quitte is set.
    /// </summary>
    static void Main()
    {
        Moteur.construire_scene = Scenes.Construire;
        Moteur.Charger("demarrage");
        while (!Moteur.quitte)
        {
            // At launch and after a restart, the startup scene goes on to the game.
            if (Application.loadedLevelName == "demarrage")
            {
                // Running frames right after the load lets the game scene's first Updates happen
                // before anything is printed.
                Moteur.Charger("jeu");
                Trames();
            }
            Afficher();
            Console.Write("> ");
            string ligne = Console.ReadLine();
            // End of input counts as quitting; Application.Quit saves PlayerPrefs and sets
            // Moteur.quitte, which ends the loop.
            if (ligne == null || ligne == "q")
            {
                Application.Quit();
            }
            else
            {
                // Every script on every object with the typed name gets the tap, so duplicate
                // names tap all of them; an unknown name taps nothing, but frames still run.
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
