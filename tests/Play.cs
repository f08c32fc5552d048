using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a player does: load a scene, press, tap, let game time run, and
/// read what the scripts show or store. Each test starts from empty PlayerPrefs and a seeded Random.
/// </summary>
public abstract class Play
{
    static Play() { Scenes.Register(); }

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        UnityEngine.Random.InitState(1);
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    protected static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Run(0.1f);
    }

    /// <summary>Starts a round from the menu, as the player does, and runs the 3 s countdown.</summary>
    protected static fingers_code Round()
    {
        PlayerPrefs.SetInt("firstload", 1);
        Load("main_menu");
        Press("loading");
        Wait(0.1f);
        Wait(3);
        return Script<fingers_code>();
    }

    /// <summary>Taps the bomb in the cannon and waits until it has hit and a new saucer has come down.</summary>
    protected static void Shoot()
    {
        Tap("Bomb");
        Wait(1.6f);
    }

    protected static void Press(string name) { Assert.True(Program.Press(name), name); }

    protected static void Tap(string name) { Assert.True(Program.Tap(name), name); }

    protected static void Wait(float seconds) { Engine.Run(seconds); }

    protected static GameObject Obj(string name) { return Engine.Objects.First(o => o.name == name); }

    protected static string Text(string name) { return Obj(name).GetComponent<Text>().text; }

    protected static bool Shown(string name) { return Obj(name).activeInHierarchy; }

    protected static bool On(string button) { return Obj(button).GetComponent<Button>().interactable; }

    protected static T Script<T>() { return Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null); }

    /// <summary>What the stand-ins print while action runs.</summary>
    protected static string Printed(Action action)
    {
        TextWriter output = Console.Out, error = Console.Error;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        Console.SetError(printed);
        try { action(); }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return printed.ToString();
    }
}
