// The host's part (not the game's): loads a scene through the game's scene layouts, runs frames and
// reads the player's commands from standard input, printing the game's Debug log as it runs.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = args.Length > 0 ? args[0] : "MainScene";
        Engine.SceneBuilder = SceneLayouts.Build;
        // A seed given before any other command takes effect before the scene is built.
        string line = Console.ReadLine();
        while (line != null && Words(line).Length == 0) line = Console.ReadLine();
        if (line != null && Words(line)[0] == "seed")
        {
            Console.WriteLine("> " + line.Trim());
            Run(Words(line));
            line = Console.ReadLine();
        }
        SceneManager.LoadScene(scene);
        if (Engine.LiveCount == 0)
        {
            Console.WriteLine("No layout for scene " + scene + ".");
            return 1;
        }
        Engine.Frame();
        for (; line != null; line = Console.ReadLine())
        {
            string[] w = Words(line);
            if (w.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            try
            {
                if (!Run(w)) break;
            }
            catch (FormatException)
            {
                Console.WriteLine("Bad numbers: " + line);
            }
        }
        // Leaving the app, as a phone does: the live behaviours hear OnApplicationPause(true).
        Engine.ApplicationPause(true);
        PlayerPrefs.Save();
        return 0;
    }

    // A command line's words; none for a blank line or a comment.
    static string[] Words(string line)
    {
        string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        return w.Length == 0 || w[0].StartsWith("#") ? new string[0] : w;
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "wait": Engine.Run(F(w[1])); break;
            case "click": Engine.Click(); break;
            case "press":
                string[] nk = w[1].Split('#');
                if (!Engine.Press(nk[0], nk.Length > 1 ? int.Parse(nk[1]) : 0))
                    Console.WriteLine("No active, interactable button named " + w[1] + ".");
                break;
            case "seed": UnityEngine.Random.InitState(int.Parse(w[1])); break;
            case "tap": Engine.Tap(F(w[1]), F(w[2])); break;
            case "hold": Engine.Hold(F(w[1]), F(w[2]), F(w[3])); break;
            case "drag": Engine.Drag(F(w[1]), F(w[2]), F(w[3]), F(w[4]), F(w[5])); break;
            case "show":
                foreach (string s in Engine.ShowTexts()) Console.WriteLine("  " + s);
                break;
            case "quit": return false;
            default:
                Console.WriteLine("Commands: wait S, click, press NAME[#K], seed N, tap X Y, hold X Y S, drag X1 Y1 X2 Y2 S, show, quit");
                break;
        }
        return true;
    }
}
