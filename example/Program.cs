// The host's part, which Unity's editor and scene files do in the game: it makes each scene's
// objects, sets their fields, sends the contacts and runs frames. It walks one round of the game:
// main menu, map, Level1, map.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void Main()
    {
        SceneManager.LoadScene("menuPrincipal");
        Loaded();
        Add<musMenu>("Audio Source").gameObject.AddComponent<AudioSource>();
        Add<scripteMenu>("Canvas").launchGame();
        Loaded();
        selectLevel map = NewMap();
        PlayerLoop.RunFrame();
        map.toLevel1();
        Loaded();

        NewFade();
        PlayerScript player = NewPlayer("Player", true);
        Bonus bonus = Add<Bonus>("Bonus");
        goalScript goal = Add<goalScript>("Goal");
        goal.gameObject.AddComponent<AudioSource>();
        goal.next = "map";
        Input.SetAxis("Horizontal", 1);
        Frames(50);
        Input.SetAxis("Horizontal", 0);
        Console.WriteLine("Player at x " + player.transform.position.x + ", facing " + player.transform.eulerAngles.z);
        bonus.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        goal.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        while (SceneManager.GetActiveScene().name == "Level1")
        {
            PlayerLoop.RunFrame();
        }
        Loaded();

        NewMap();
        Frames(120);
        foreach (string treasure in Treasures())
        {
            if (GameObject.Find(treasure) != null) Console.WriteLine("Shown on the map: " + treasure);
        }
    }

    static void Loaded() => Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);

    static IEnumerable<string> Treasures()
    {
        for (int level = 1; level < 4; level++)
        {
            foreach (string kind in new[] { "sp_chariot", "sp_gemme_bleu", "sp_gemme_rose" })
            {
                yield return kind + level;
            }
        }
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.RunFrame();
        }
    }

    public static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static List<AudioSource> Sounds(GameObject owner) =>
        new List<AudioSource> { owner.AddComponent<AudioSource>(), owner.AddComponent<AudioSource>() };

    /// <summary>The map: its treasures, an unfocused Player that holds the collection, and the level select.</summary>
    public static selectLevel NewMap()
    {
        foreach (string treasure in Treasures())
        {
            new GameObject(treasure);
        }
        NewPlayer("Player", false);
        Add<getCollectable>("Collectables");
        return Add<selectLevel>("Map");
    }

    /// <summary>The black overlay, with its win and lose sounds.</summary>
    public static Fade NewFade()
    {
        Fade fade = Add<Fade>("Fade");
        fade.gameObject.AddComponent<SpriteRenderer>();
        fade.sounds = Sounds(fade.gameObject);
        return fade;
    }

    /// <summary>A player with its body, collider, and pickup and start sounds.</summary>
    public static PlayerScript NewPlayer(string name, bool focus)
    {
        PlayerScript player = Add<PlayerScript>(name);
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<Collider2D>();
        player.sounds = Sounds(player.gameObject);
        player.focus = focus;
        return player;
    }
}
