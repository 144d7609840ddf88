// Stand-in for the ad network and the in-app purchase that unlocks all levels: it shows no ad, plays
// no video (a reward video always finishes) and sells nothing (LevelsUnlocked stays 0, unpaid).
using System;
using UnityEngine;

public class AdManager
{
    public static AdManager instance = new AdManager();
    /// <summary>1 once every level was bought. Only a test's own call sets it.</summary>
    public static int LevelsUnlocked;

    public enum PageType { LvlSelection, LC }

    public void RunActions(PageType page, int level, int coins)
    {
        Debug.Log($"AdManager: {page} page, level {level}, coins {coins}: no ad shown");
    }

    public void ShowRewardVideoWithCallback(Action<bool> callback)
    {
        Debug.Log("AdManager: reward video finished");
        callback(true);
    }
}
