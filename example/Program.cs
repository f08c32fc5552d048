// The game's start, doing Unity's part: it builds the first scene, runs the frames of the stubs/
// engine and turns typed lines into the player's taps and clicks (see README.md).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        PlayerPrefs.UseFile(args.Length > 0 ? args[0] : "prefs.txt");
        Scenes.Register();
        Engine.Load("loading_null");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
        return 0;
    }

    public static void Command(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "press": Press(argument); break;
            case "tap": Tap(argument); break;
            case "wait": Engine.Run(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture)); break;
            case "show": Show(); break;
            case "": case "#": break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }

    /// <summary>Clicks the active button of that name, then runs a frame; nothing happens while it is not interactable.</summary>
    public static bool Press(string name)
    {
        Button button = Engine.Objects.Where(o => o.activeInHierarchy && o.name == name).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        if (button == null || !button.interactable)
        {
            Console.WriteLine(button == null ? "no button " + name + " here" : name + " is not interactable");
            return false;
        }
        button.onClick.Invoke();
        Engine.Frame();
        return true;
    }

    /// <summary>Taps the newest active object whose name, with or without "(Clone)", or tag is NAME.</summary>
    public static bool Tap(string name)
    {
        GameObject target = Engine.Objects.LastOrDefault(o => o.activeInHierarchy && (o.name == name || o.name == name + "(Clone)" || o.tag == name));
        if (target == null)
        {
            Console.WriteLine("nothing to tap called " + name);
            return false;
        }
        Engine.Tap(target);
        return true;
    }

    public static void Show()
    {
        Console.WriteLine("scene " + Engine.scene + ", volume " + AudioListener.volume + ", timeScale " + Time.timeScale);
        Show(null, "  ");
    }

    /// <summary>The active children of parent, each followed by its own, one a line.</summary>
    static void Show(Transform parent, string indent)
    {
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy && o.transform.parent == parent).ToList())
        {
            Console.WriteLine(indent + Describe(o));
            Show(o.transform, indent + "  ");
        }
    }

    static string Describe(GameObject o)
    {
        string line = o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]");
        if (o.transform.position.x != 0 || o.transform.position.y != 0) line += " at " + o.transform.position;
        if (o.GetComponent<Text>() is Text text) line += " \"" + text.text + "\"";
        if (o.GetComponent<Slider>() is Slider slider) line += " slider " + slider.value + " of " + slider.minValue + ".." + slider.maxValue;
        if (o.GetComponent<Button>() is Button button) line += button.interactable ? " (button)" : " (button, off)";
        if (o.GetComponent<Image>() is Image image) line += image.enabled ? " (image)" : " (image, off)";
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line += (sprite.enabled ? " sprite" : " sprite off") + (sprite.sprite != null ? " " + sprite.sprite.name : "") + " alpha " + sprite.color.a;
        return line;
    }
}
