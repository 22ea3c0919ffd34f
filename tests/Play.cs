using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test as the example host starts the game, with the shared static state reset and
/// the printed lines captured.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Advertisement.ready = false;
        Advertisement.viewerEnds = ShowResult.Finished;
        BirdScript.BirdMovement = true;
        Console.SetOut(output);
        Engine.scene.Clear();
        SceneBuilder.Register();
    }

    protected static void Open(string scene, int frames)
    {
        Engine.Load(scene);
        Frames(frames);
    }

    protected static void Frames(int count)
    {
        for (int frame = 0; frame < count; frame++)
        {
            Engine.Frame(0.02f);
        }
    }

    /// <summary>
    /// Clicks the middle of what the last frame drew with that texture, in one frame.
    /// </summary>
    protected static void Press(string what)
    {
        var rect = Engine.drawn.Last(d => d.what == what).rect;
        Engine.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
        Frames(1);
    }

    protected static void Escape()
    {
        Engine.Release(KeyCode.Escape);
        Frames(1);
    }

    protected static bool Drew(string what) => Engine.drawn.Any(d => d.what == what);

    protected static string[] Labels() => Engine.drawn.Where(d => d.kind == "Label").Select(d => d.what).ToArray();

    protected static Transform Placed(string name) => Engine.scene.Find(o => o.name == name).transform;

    protected static string ActiveWaves() => string.Join(" ", Engine.scene.Where(o => o.name.StartsWith("Wave") && o.activeSelf).Select(o => o.name));

    protected int Printed(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
}
