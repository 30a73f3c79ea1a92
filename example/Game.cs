/*
 * Turns a parsed command into input state and frames handed to Host.Frame: mouse, press and
 * release only change Input before the frame, key adds an extra frame with the key held, click
 * defers a script call to the first frame, and wait stretches the frame count. Show prints the
 * active scene name and, for objects near the screen centre, their tag, visible text, slider value
 * and colours. Unknown commands print a message and run no frame.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The player's commands, one a line; each runs at least one frame of 0.02 s.
public static class Game
{
    public const float frameTime = 0.02f;

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        int frames = 1;
        Action events = null;
        switch (words[0])
        {
            case "mouse": Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0); break;
            case "press": Input.SetButton("Fire1", true); break;
            case "release": Input.SetButton("Fire1", false); break;
            case "key":
                var key = Enum.Parse<KeyCode>(words[1], true);
                Input.SetKey(key, true);
                // The key is held during this one frame only; after the switch one more frame runs
                // with it released.
                Host.Frame(frameTime);
                Input.SetKey(key, false);
                break;
            case "click": events = () => Click(words[1], words[2]); break;
            // For example, wait 0.5 gives 0.5 / 0.02 = 25 frames, and anything that rounds to 0
            // frames still runs one.
            case "wait": frames = Math.Max(1, (int)Math.Round(Number(words[1]) / frameTime)); break;
            case "show": Host.Frame(frameTime); Show(); return;
            default: Console.WriteLine("unknown command: " + words[0]); return;
        }
        // The click's call goes only with the first frame.
        for (int i = 0; i < frames; i++) Host.Frame(frameTime, i == 0 ? events : null);
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // What a UI button's onClick does: the public method of the named object's script.
    static void Click(string name, string method)
    {
        // Takes the first script on the object that has a public, parameterless method of that
        // name; a missing object or method gives null and the message below.
        var script = GameObject.Find(name)?.GetComponents<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (script == null) Console.WriteLine($"no {name} with {method} here");
        else Host.Call(script, method);
    }

    // The scene's name, then each object on the screen that shows something or is a card or the enemy.
    static void Show()
    {
        Console.WriteLine(SceneManager.GetActiveScene().name);
        foreach (var g in Host.Active())
        {
            var p = g.transform.position;
            // Skips objects beyond x ±9 or y ±5, such as the prefabs that Scenes parks at y 10.
            if (Math.Abs(p.x) > 9 || Math.Abs(p.y) > 5) continue;
            var shown = new[]
            {
                g.tag is "card" or "cardHand" or "enemy" ? g.tag : null,
                g.GetComponent<Text>() is Text t && t.color.a > 0 ? '"' + t.text.Replace("\n", " ").Replace("\r", "") + '"' : null,
                g.GetComponent<Slider>() is Slider s ? $"{s.value}/{s.maxValue}" : null,
                g.GetComponent<Image>() is Image i && i.color.a > 0 ? "colour " + i.color : null,
                g.GetComponent<SpriteRenderer>() is SpriteRenderer r && r.color.a > 0 ? "colour " + r.color : null,
            }.Where(part => part != null).ToList();
            if (shown.Count > 0) Console.WriteLine($"  {g.name} ({p.x:0.##}, {p.y:0.##}): {string.Join(", ", shown)}");
        }
    }
}
