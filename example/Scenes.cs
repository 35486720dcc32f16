// The five scenes that the Unity editor would hold, built in code with the scripts of src/. Their
// public fields are wired as a scene would, by name; the art is blank sprites with names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside SceneManager.LoadScene right after the scene list is cleared, so every
/// GameObject it creates joins the newly loaded scene, named and tagged to match the lookups that
/// Program and the tests make.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The indexes are the ones Application.LoadLevel receives; registering again, as each
    /// Program.Open does, replaces the same five builders.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register(0, Menu);
        SceneManager.Register(1, Run);
        SceneManager.Register(2, Medals);
        SceneManager.Register(3, Eggs);
        SceneManager.Register(4, Vampi);
    }

    static void Menu()
    {
        Fondo<Paralax>("FondoCerca");
        new GameObject("GameMaster").AddComponent<GameMAsterMenu>().highScore = Label("HighScore", "");
        new GameObject("Anuncio").AddComponent<LlamarInterrestial>();
    }

    static void Run()
    {
        Fondo<Paralax>("FondoCerca");
        Fondo<Paralay>("FondoLejos");
        new GameObject("GameMaster").AddComponent<GameMAster>();

        // Spawners: each public GameObject field is a prefab of that name.
        multiplicarNaruto obstacles = Tagged("Clones", new Vector3(12, -1, -12)).AddComponent<multiplicarNaruto>();
        // Each prefab gets obstacle and Rigidbody2D here; Instantiate copies every non-Transform
        // component, so each spawned clone carries both, under the field's name plus (Clone).
        foreach (FieldInfo f in Fields(typeof(multiplicarNaruto), typeof(GameObject)))
        {
            GameObject prefab = Prefab(f.Name);
            prefab.AddComponent<obstacle>();
            prefab.AddComponent<Rigidbody2D>();
            f.SetValue(obstacles, prefab);
        }
        multiplicarFrutas fruits = Tagged("ClonesF", new Vector3(12, 1, -12)).AddComponent<multiplicarFrutas>();
        foreach (FieldInfo f in Fields(typeof(multiplicarFrutas), typeof(GameObject)))
        {
            GameObject prefab = Prefab(f.Name);
            prefab.AddComponent<fruta>();
            f.SetValue(fruits, prefab);
        }
        multiplicarEggs eggs = Tagged("ClonesH", new Vector3(12, 2, -12)).AddComponent<multiplicarEggs>();
        foreach (FieldInfo f in Fields(typeof(multiplicarEggs), typeof(GameObject)))
        {
            GameObject prefab = Prefab(f.Name);
            // The egg's Id is the field name after its first character, so a field named e7 gives
            // Id 7; a rest that is not a number makes int.Parse throw and stops the build.
            prefab.AddComponent<egg>().Id = int.Parse(f.Name.Substring(1));
            f.SetValue(eggs, prefab);
        }

        // The player stands where it ducks; its ground check is a child standing on Suelo.
        GameObject player = Tagged("Player", new Vector3(-1.453f, -1.068225f, -12));
        jump j = player.AddComponent<jump>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        // One AudioSource per public AudioSource field of jump, its clip named after the field, so
        // Screen lists a playing sound by that field name, such as auJump.
        foreach (FieldInfo f in Fields(typeof(jump), typeof(AudioSource)))
        {
            AudioSource sound = player.AddComponent<AudioSource>();
            sound.clip = new AudioClip { name = f.Name };
            f.SetValue(j, sound);
        }
        // feet is half a unit below the player; GroundCheck and Suelo both start there, and as a
        // child GroundCheck then moves with the player while Suelo stays put.
        Vector3 feet = player.transform.position + new Vector3(0, -0.5f, 0);
        GameObject check = new GameObject("GroundCheck");
        check.transform.position = feet;
        check.transform.parent = player.transform;
        j.groundCheckpoint = check.transform;
        GameObject suelo = new GameObject("Suelo");
        suelo.transform.position = feet;
        suelo.layer = 8;
        // OverlapCircle matches an object whose layer bit is in the mask: 1 << 8 is 256, which has
        // only layer 8 set, so of this scene's objects only Suelo counts as ground.
        j.whatIsGround = 1 << 8;
        j.maxFallSpeed = -10;
        j.txt_points = Label("Puntos", "0");
        j.highScore = Label("HighScore", "");
        j.ventanaRecord = new GameObject("ventanaRecord");
        j.scoreFinalGame = j.ventanaRecord.AddComponent<Text>();
        // Screen and tag search both skip inactive objects, so the record window's text and the
        // newRecord image stay hidden until something activates them.
        j.ventanaRecord.SetActive(false);
        j.newRecord = new GameObject("newRecord");
        j.newRecord.AddComponent<Image>().sprite = new Sprite("newRecord");
        j.newRecord.SetActive(false);

        for (int i = 0; i < 2; i++)
        {
            // The two Mapa pieces stand 33.6 apart, at x 0 and 33.6; the distance each gets is
            // twice that, 67.2, the jump the terrain test expects when a piece wraps.
            Tagged("Mapa", new Vector3(33.6f * i, -2, -12)).AddComponent<moveTerreno>().distanciaEntreColumnas = new Vector3(67.2f, 0, 0);
        }

        GameObject volume = Tagged("Volume", new Vector3());
        volume.AddComponent<Image>();
        sonido s = volume.AddComponent<sonido>();
        s.m1 = new Sprite("sonido");
        s.m2 = new Sprite("mudo");

        GameObject medallero = Tagged("Medallero", new Vector3());
        medallero.AddComponent<Image>();
        // Each public Sprite field of renderer gets a sprite named medalla plus the field name
        // after its first character; the Image starts with no sprite, which Screen shows as blank.
        renderer band = medallero.AddComponent<renderer>();
        foreach (FieldInfo f in Fields(typeof(renderer), typeof(Sprite)))
        {
            f.SetValue(band, new Sprite("medalla" + f.Name.Substring(1)));
        }
        // AddComponent swaps out the old Transform for any Transform type, so this RectTransform
        // becomes the object's transform, and the medal test reads its offsets through
        // GetComponent<RectTransform>.
        Tagged("vMedallas", new Vector3()).AddComponent<RectTransform>();
    }

    static void Medals()
    {
        // Medal objects are numbered 1 to 15 and egg objects 1 to 9, each given that number as Id
        // and a sprite of the same number.
        for (int i = 1; i <= 15; i++)
        {
            GameObject medal = new GameObject("Medalla" + i);
            medal.AddComponent<Image>();
            MedailsRender m = medal.AddComponent<MedailsRender>();
            m.Id = i;
            m.m1 = new Sprite("medalla" + i);
        }
        new GameObject("Botones").AddComponent<botonesMaster>();
    }

    static void Eggs()
    {
        for (int i = 1; i <= 9; i++)
        {
            GameObject egg = new GameObject("Egg" + i);
            egg.AddComponent<Image>();
            eggsRender e = egg.AddComponent<eggsRender>();
            e.Id = i;
            e.m1 = new Sprite("egg" + i);
        }
        new GameObject("Botones").AddComponent<botonesMaster>();
    }

    static void Vampi()
    {
        new GameObject("Botones").AddComponent<botonesMaster>();
    }

    static GameObject Tagged(string name, Vector3 position)
    {
        GameObject o = new GameObject(name);
        // The tag equals the name, which lets FindGameObjectWithTag find these objects by their
        // names.
        o.tag = name;
        o.transform.position = position;
        return o;
    }

    // The public fields of that type that a script declares, as the editor's inspector lists them.
    static IEnumerable<FieldInfo> Fields(Type script, Type type)
    {
        return script.GetFields().Where(f => f.FieldType == type);
    }

    static void Fondo<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject o = Tagged(name, new Vector3());
        // Screen reports a Renderer as offset (x, y) from its material, which is how a
        // background's scroll appears on the screen.
        o.AddComponent<Renderer>();
        o.AddComponent<T>();
    }

    static Text Label(string name, string text)
    {
        Text t = new GameObject(name).AddComponent<Text>();
        t.text = text;
        return t;
    }

    // A prefab is kept out of the scene: it runs nothing and no tag search finds it.
    static GameObject Prefab(string name)
    {
        GameObject o = new GameObject(name);
        // The constructor has already added the object to the scene, so it is taken out again; the
        // clones Instantiate makes from it do join the scene, so only clones run their scripts or
        // can be found by hit.
        Engine.scene.Remove(o);
        return o;
    }
}
