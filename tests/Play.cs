using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays through the scenes the example builds, from a fresh save.</summary>
public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        AdManager.LevelsUnlocked = 0;
        Scenes.Register();
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines)
            Program.Do(line);
    }

    /// <summary>The object on the screen, null when it is hidden.</summary>
    protected static GameObject On(string name) => GameObject.Find(name);

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    protected static string TextOf(string name) => Get<Text>(name).text;

    protected static Vector3 At(string name) => On(name).transform.localPosition;

    /// <summary>Swipes to the level on the level-selection screen and plays it.</summary>
    protected static void StartLevel(int level, bool tutorialDone = true)
    {
        if (tutorialDone)
            PlayerPrefs.SetInt(StaticVariables.sv_ipreftutorial, 1);
        Do("load LevelSelection", "wait 0.05");
        for (int i = 1; i < level; i++)
            Do("SwipeControl Swipe 1");
        Do("Play ThemeLoad", "wait 0.1");
    }

    protected static e_GameState State => StaticVariables.enum_GameState;

    protected static int Coins => PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned);
}
