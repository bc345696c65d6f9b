// Test helper: starts a test at the main menu with the saved values it needs, as a player would, and runs typed commands through the example's runner.
using System;
using System.IO;
using System.Linq;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static string Scene { get { return SceneManager.GetActiveScene().name; } }

    /// <summary>Loads Anamenu with only these values saved (a level of 0 leaves Level unsaved).</summary>
    public static void Menu(int level = 0, int highscore = 0, int scoretut = 0)
    {
        Runner.Start();
        PlayerPrefs.DeleteAll();
        if (level != 0) PlayerPrefs.SetInt("Level", level);
        PlayerPrefs.SetInt("Highscore", highscore);
        PlayerPrefs.SetInt("Scoretut", scoretut);
        Application.quitting = false;
        SceneManager.LoadScene("Anamenu");
        Run("wait 0.02");
    }

    /// <summary>Opens Game at the level through the menu (and the intro at level 1), with Random seeded for the layout.</summary>
    public static void Game(int level, int seed = 1, int highscore = 0, int scoretut = 0)
    {
        Menu(level, highscore, scoretut);
        UnityEngine.Random.InitState(seed);
        Run("tap Play", level == 1 ? "tap Skip" : "");
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Run(params string[] commands)
    {
        return Capture(() => Array.ForEach(commands, c => Runner.Do(c)));
    }

    public static string Capture(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<TextMesh>().text;
    }

    public static GameObject[] Tagged(string tag)
    {
        return GameObject.all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public static T Control<T>()
    {
        return Find("Gamecontrol").GetComponent<T>();
    }
}
