// Plays the engine's part for the game's scripts: it builds the scenes (Scenes.cs), runs the
// frames on typed input, one step a line, and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Last printed state of each object, so Show prints only what changed; emptied when a new
    /// scene's list appears.
    /// </summary>
    static readonly Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
    /// <summary>
    /// The object list Show printed last, compared by reference with Engine.objects to tell when a
    /// new scene has loaded.
    /// </summary>
    static List<GameObject> scene;

    static void Main()
    {
        Run(Console.In, "Menu");
    }

    public static void Run(TextReader input, string start)
    {
        // Invariant culture makes numbers print with a point, as in "(0.0, 1.1)", and parse the
        // same way on any machine; the tests match these strings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Engine.Start(start);
        string line;
        // Ends at end of input or once a step sets Engine.quit, so lines after a quit are never
        // read.
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            // Split on single spaces: a doubled space leaves an empty word, so "wait  3" fails to
            // parse and prints the usage.
            if (Step(line.Trim().Split(' ')))
            {
                Show();
            }
            else
            {
                // A rejected step runs no frame and prints no state.
                Console.WriteLine("usage: wait N | hold N KEY... (space, escape, m, q, r, touch) | click NAME | enter A B | exit A B | hit A B");
            }
        }
        if (Engine.quit)
        {
            Console.WriteLine("quit");
        }
    }

    /// <summary>
    /// Returns false for any line it can't carry out. An accepted "wait 0" or a negative count runs
    /// no frame but still prints.
    /// </summary>
    static bool Step(string[] w)
    {
        if (w.Length > 1 && (w[0] == "wait" || w[0] == "hold") && int.TryParse(w[1], out int n))
        {
            var keys = w.Skip(2).ToList();
            // wait takes no keys and hold needs at least one; each "touch" word adds a finger, so
            // "hold 2 m touch touch" holds m and two fingers for two frames.
            if (w[0] == "wait" && keys.Any() || w[0] == "hold" && !keys.Any())
            {
                return false;
            }
            // Stops at the frame that quits, so later frames of the same step don't run.
            for (int i = 0; i < n && !Engine.quit; i++)
            {
                Engine.Frame(keys.Where(k => k != "touch"), keys.Count(k => k == "touch"));
            }
            return true;
        }
        if (w[0] == "click")
        {
            var name = string.Join(" ", w.Skip(1));
            // First Button whose object has exactly this name; the words are rejoined so names
            // with spaces, such as "Nová hra", match. A button that isn't interactable is still
            // found, and its click does nothing while the frame still runs.
            var button = Engine.objects.Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b?.gameObject.name == name);
            if (button == null)
            {
                return false;
            }
            button.Click();
        }
        else if (w.Length == 3 && new[] { "enter", "exit", "hit" }.Contains(w[0]))
        {
            GameObject a = GameObject.Find(w[1]), b = GameObject.Find(w[2]);
            if (a == null || b == null)
            {
                return false;
            }
            var message = w[0] == "enter" ? "OnTriggerEnter2D" : w[0] == "exit" ? "OnTriggerExit2D" : "OnCollisionEnter2D";
            object With(GameObject o)
            {
                // An object without a collider gets one here and keeps it, so any two named
                // objects can touch.
                var c = o.GetComponent<Collider2D>() ?? o.AddComponent<Collider2D>();
                // A collision passes a Collision2D naming the other collider, while a trigger
                // passes the collider itself, as these messages take.
                return w[0] == "hit" ? new Collision2D { collider = c } : c;
            }
            // Inactive objects have no colliders in play, so they touch nothing.
            if (a.activeSelf && b.activeSelf)
            {
                // Each side is told about the other, a first.
                a.SendMessage(message, With(b));
                b.SendMessage(message, With(a));
            }
        }
        else
        {
            return false;
        }
        // One empty frame after a click or contact lets a scene load asked for by a handler take
        // effect before Show prints.
        Engine.Frame(new string[0], 0);
        return true;
    }

    /// <summary>
    /// Prints the objects whose state changed since the last print; all of them in a new scene.
    /// </summary>
    static void Show()
    {
        // A different list means a new scene, so old states are forgotten and every object prints.
        if (scene != Engine.objects)
        {
            scene = Engine.objects;
            shown.Clear();
        }
        Console.WriteLine($"== {SceneManager.GetActiveScene().name} t={Time.timeSinceLevelLoad:0.00}");
        // Objects printed before but no longer listed print as gone; the keys are copied first
        // because shown changes inside the loop.
        foreach (var o in shown.Keys.Except(scene).ToList())
        {
            Console.WriteLine($"  {o.name}: gone");
            shown.Remove(o);
        }
        foreach (var o in scene)
        {
            var state = State(o);
            // New objects and changed states print; the assignment inside the string both stores
            // and prints the state.
            if (!shown.TryGetValue(o, out var old) || old != state)
            {
                Console.WriteLine($"  {o.name}: {shown[o] = state}");
            }
        }
    }

    static string State(GameObject o)
    {
        if (!o.activeSelf)
        {
            return "off";
        }
        var p = o.transform.position;
        // Rounded to one decimal; adding 0.0 turns a rounded -0.0 into 0.0, so x = -0.04 prints
        // "0.0" and not "-0.0".
        var state = $"({Math.Round(p.x, 1) + 0.0:0.0}, {Math.Round(p.y, 1) + 0.0:0.0})";
        // eulerAngles gives 0 up to 360, and rounding 359.7 gives 360, which % 360 makes 0, so no
        // angle prints.
        int z = (int)Math.Round(o.transform.rotation.eulerAngles.z) % 360;
        if (z != 0)
        {
            state += $" {z}°";
        }
        if (o.GetComponent<Animation>()?.isPlaying == true || o.GetComponent<AudioSource>()?.isPlaying == true)
        {
            state += " playing";
        }
        var button = o.GetComponent<Button>();
        if (button != null)
        {
            state += button.interactable ? " interactable" : " not interactable";
        }
        return state;
    }
}
