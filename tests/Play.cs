/*
 * Each helper acts on the scene through Player and then waits, so later lookups see the result;
 * queries find objects by name in whatever level Begin loaded last.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as a person would, a few frames after each step.</summary>
static class Play
{
    public static void Begin(string level)
    {
        Player.Begin(level, Scenes.Build);
        Player.Wait(0);
    }

    public static void Click(string name)
    {
        Player.Click(GameObject.Find(name));
        Player.Wait(0.05f);
    }

    public static void Key(KeyCode key)
    {
        Player.Press(key);
        Player.Wait(0.05f);
    }

    public static void OpenChoiceMenu()
    {
        Begin("Menu_free");
        Click("playButton");
        // Waits beyond Click's own 0.05 seconds, 0.45 in all here, before the menu is checked.
        Player.Wait(0.4f);
    }

    public static void OpenOptions()
    {
        Begin("Menu_free");
        Click("optionsButton");
        Player.Wait(0.8f);
    }

    public static bool Shown(string name) => GameObject.Find(name) != null;
    public static int Pref(string key) => PlayerPrefs.GetInt(key);
    public static string Clip(string name) => GameObject.Find(name).GetComponent<Animation>().played;
    /// <summary>
    /// Entries follow the order of names; an object with no texture yields null rather than
    /// throwing.
    /// </summary>
    public static string[] Textures(params string[] names) => names.Select(n => GameObject.Find(n).GetComponent<GUITexture>().texture?.name).ToArray();
}
