/*
 * Registers the ad object, the ordered build list and Build as the engine's scene loader, then
 * builds a scene's objects by name each time Engine.Load calls back. BirdSelection gets a
 * SelectionBird with named textures. Every scene from build index 3 on gets a GUI camera, five
 * wave objects and a bird with three waypoints, and the other scenes load empty.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays the part of Unity's scene files: builds each scene's objects with the fields that the
/// editor would set.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// What the host does once at start: the Adds object, the build list and the scene loader.
    /// </summary>
    public static void Register()
    {
        var ads = new GameObject("Adds");
        // The object is inactive while the component is added, so Awake, which requests the
        // interstitial, waits for SetActive(true) and sees the ad unit id; with a null id the stub
        // would never load an ad.
        ads.SetActive(false);
        ads.AddComponent<Adds>().interstitialAdUnitId = "example-interstitial";
        ads.SetActive(true);
        // Order matters: the scenes from index 3 onward are the levels that Build fills, and
        // Application.loadedLevel reads positions in this list.
        Engine.buildScenes = new[] { "Splash", "MainMenu", "BirdSelection", "Duck", "Pigeon", "Seagull", "Crow" };
        Engine.sceneLoader = Build;
    }

    public static void Build(string name)
    {
        if (name == "BirdSelection")
        {
            var selection = new GameObject("BirdSelection").AddComponent<SelectionBird>();
            selection.guiSkin = Skin();
            selection.BG = new Texture2D { name = "BG" };
            selection.Tittle = new Texture2D { name = "Tittle" };
            selection.LoadingTex = new Texture2D { name = "LoadingTex" };
            selection.backBtn = new Texture2D { name = "backBtn" };
            selection.playClickSound = new AudioClip { name = "click" };
        }
        else if (Array.IndexOf(Engine.buildScenes, name) >= 3)
        {
            new GameObject("Main Camera").AddComponent<GameGUI>().guiSkin = Skin();
            for (int wave = 1; wave <= 5; wave++)
            {
                new GameObject("Wave" + wave);
            }
            var bird = new GameObject("Bird").AddComponent<IMove>();
            // BirdsStandStillWhileBirdMovementIsOff expects this exact start.
            bird.transform.position = new Vector3(150, 40, 300);
            bird.position1 = Place("Waypoint1", new Vector3(100, 40, 350));
            bird.position2 = Place("Waypoint2", new Vector3(200, 50, 350));
            bird.position3 = Place("Waypoint3", new Vector3(150, 45, 250));
        }
        else
        {
            Console.WriteLine(name + " holds none of this project's scripts: it loads empty");
        }
    }

    static GUISkin Skin()
    {
        return new GUISkin { customStyles = new[] { new GUIStyle() } };
    }

    static GameObject Place(string name, Vector3 position)
    {
        var placed = new GameObject(name);
        placed.transform.position = position;
        return placed;
    }
}
