// The start: plays the engine's part. It builds the five scenes, loads the menu, then runs one typed
// command a line (click, tap, swipe, wait S, press NAME, hit A [B], quit) and prints the screen.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float frame = 1 / 60f;

    public static void Main()
    {
        Console.WriteLine(Open());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// A new start of the game: registers the scenes, loads the menu and runs its first frame.
    /// </summary>
    public static string Open()
    {
        Scenes.Register();
        Time.timeScale = 1;
        Application.LoadLevel(0);
        Engine.Frame(frame);
        return Screen();
    }

    /// <summary>
    /// Runs one typed command and the frames it takes, then returns the screen, or one line saying
    /// what it could not do.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        try
        {
            switch (words[0])
            {
                case "click": Engine.Click(); break;
                case "tap": Engine.TouchBegins(); break;
                case "swipe": Engine.TouchMoves(new Vector2(0, -10)); break;
                case "wait": frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / frame); break;
                case "press":
                    // The handler of the first behaviour in the scene that has it, as a UI Button calls it.
                    MonoBehaviour b = Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>())
                        .FirstOrDefault(m => m.GetType().GetMethod(words[1]) != null);
                    if (b == null) return "nothing here has " + words[1];
                    b.GetType().GetMethod(words[1]).Invoke(b, null);
                    break;
                case "hit":
                    string other = words.Length > 2 ? words[2] : "Player";
                    GameObject x = Newest(words[1]), y = Newest(other);
                    if (x == null || y == null) return "no object " + (x == null ? words[1] : other);
                    Engine.Collide(x, y);
                    break;
                default: return "unknown command: " + command;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            return "unknown command: " + command;
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(frame);
        }
        return Screen();
    }

    static GameObject Newest(string name)
    {
        return Engine.scene.LastOrDefault(o => o.name.StartsWith(name));
    }

    /// <summary>
    /// The scene index, time and timeScale; each active object that shows something; the live clones.
    /// </summary>
    public static string Screen()
    {
        StringBuilder s = new StringBuilder();
        s.AppendLine("scene " + Application.loadedLevel + "  time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "  timeScale " + Time.timeScale);
        foreach (GameObject o in Engine.scene.Where(o => o.activeSelf && !o.name.EndsWith("(Clone)")))
        {
            string[] shown = o.GetComponents<Text>().Select(t => "\"" + t.text + "\"")
                .Concat(o.GetComponents<Image>().Select(i => i.sprite == null ? "blank" : i.sprite.name))
                .Concat(o.GetComponents<Animator>().Where(a => a.state != null).Select(a => a.state))
                .Concat(o.GetComponents<AudioSource>().Where(a => a.isPlaying).Select(a => a.clip.name))
                .Concat(o.GetComponents<Renderer>().Select(r => "offset " + r.material.mainTextureOffset))
                .ToArray();
            if (shown.Length > 0)
            {
                s.AppendLine(o.name + ": " + string.Join(", ", shown));
            }
        }
        s.Append("clones: " + string.Join(", ", Engine.scene.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name)));
        return s.ToString();
    }
}
