using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Plays Unity's part for the game's scripts: loads scenes, runs frames and feeds input, from
/// commands typed one a line.
/// </summary>
public static class Program
{
    public static void Main()
    {
        SceneBuilder.Register();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            bool known;
            try
            {
                // A blank line yields no words and is accepted without any message.
                known = words.Length == 0 || Run(words);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                // Missing words, bad numbers and key names outside KeyCode raise these exceptions,
                // and the line counts as unknown instead of ending the loop.
                known = false;
            }
            if (!known)
            {
                Console.WriteLine("Unknown command: " + line);
            }
        }
    }

    static bool Run(string[] words)
    {
        // For ads and video the second word joins the key, so "ads ready" is a case of its own,
        // while "ads" alone or with any other word falls to default.
        switch (words[0] + (words.Length > 1 && words[0] is "ads" or "video" ? " " + words[1] : ""))
        {
            case "scene":
                Engine.Load(words[1]);
                break;
            case "frames":
                // Each frame advances 0.02 seconds before timeScale, so "frames 50" is one second,
                // and a count of zero or less runs no frame.
                for (int frame = int.Parse(words[1]); frame > 0; frame--)
                {
                    Engine.Frame(0.02f);
                }
                break;
            case "click":
                Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            case "key":
                Engine.Release(Enum.Parse<KeyCode>(words[1]));
                break;
            case "pref":
                // Whole numbers are stored as ints so that GetInt reads them, and anything else is
                // stored as a string, e.g. "pref Sound enabled".
                if (int.TryParse(words[2], out var number))
                {
                    PlayerPrefs.SetInt(words[1], number);
                }
                else
                {
                    PlayerPrefs.SetString(words[1], words[2]);
                }
                break;
            case "complete":
                GameGUI.isLevelComplete = true;
                break;
            case "ads ready":
            case "ads none":
                Advertisement.ready = words[1] == "ready";
                break;
            case "video finished":
            case "video skipped":
                Advertisement.viewerEnds = words[1] == "finished" ? ShowResult.Finished : ShowResult.Skipped;
                break;
            case "show":
                foreach (var (kind, what, rect) in Engine.drawn)
                {
                    Console.WriteLine(kind + " " + (what ?? "-") + " " + rect);
                }
                foreach (var placed in Engine.scene)
                {
                    Console.WriteLine(placed.name + " at " + placed.transform.position + (placed.activeSelf ? "" : " (inactive)"));
                }
                Console.WriteLine("Time.timeScale " + Time.timeScale + ", AudioListener.pause " + AudioListener.pause);
                break;
            default:
                return false;
        }
        return true;
    }
}
