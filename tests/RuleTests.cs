/*
 * Covers the edge cases the jobs depend on: how play time sets stars and the reward, how extra
 * level numbers map onto levels, which buttons hide, and which calls throw. Like JobTests it
 * drives the game with Do lines from the state Play resets. Some tests set static variables or
 * preferences directly, between loading and pressing play, to reach a branch.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : Play
{
    [Theory]
    [InlineData(10f, 3, 425)]
    [InlineData(40f, 2, 275)]
    [InlineData(70f, 1, 125)]
    public void StarsFromThePlayTimeSetTheRewardAndAnUnknownStarReusesIt(float playSeconds, int stars, int rate)
    {
        // Level 4 works out as follows: 10 s gives 3 stars at 425 for 500 + 1700 = 2200, 40 s
        // gives 2 stars at 275 for 1600, and 70 s gives 1 star at 125 for 1000.
        StartLevel(4);
        Do("wait 3", $"wait {playSeconds}", "enter Car ParkingArea", "toggle 1");
        Assert.Equal(stars, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 4));
        Assert.Equal(500 + rate * 4, Coins);
        // Star count 7 has no rate of its own, yet the coins still double, so the last rate is
        // reused: 2200 becomes 4400.
        Do("UIHandler LevelCompleteUI 7");
        Assert.Equal(2 * (500 + rate * 4), Coins);
    }

    [Theory]
    [InlineData(21, 20)]
    [InlineData(22, 11)]
    [InlineData(24, 12)]
    public void ThemeLoadMapsTheExtraLevels(int initialLevel, int level)
    {
        Do("load LevelSelection", "wait 0.05");
        // The level is set after loading, so no swipe is needed and ThemeLoad reads 21, 22 or 24
        // directly.
        StaticVariables.sv_iInitialLevel = initialLevel;
        Do("Play ThemeLoad", "wait 0.1");
        Assert.Equal(level, StaticVariables.sv_ilevelSelected);
        Assert.NotNull(On("Level" + level));
    }

    [Fact]
    public void ThemeLoadOfAnUnknownLevelLoadsNothing()
    {
        // For level 25, ThemeLoad stays on the level-selection screen and shows no Loading object.
        StaticVariables.sv_iThemeNumber = 0;
        Do("load LevelSelection", "wait 0.05");
        StaticVariables.sv_iInitialLevel = 25;
        Do("Play ThemeLoad", "wait 0.1");
        Assert.NotNull(On("Play"));
        Assert.Null(On("Loading"));
    }

    [Fact]
    public void BoughtOrOpenLevelsHideTheirButtons()
    {
        // LevelsUnlocked = 1 hides the buy button, and a string of all '1' hides the video button.
        AdManager.LevelsUnlocked = 1;
        PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, new string('1', 20));
        Do("load LevelSelection", "wait 0.05");
        Assert.Null(On("UnlockLevels"));
        Assert.Null(On("Video200"));
    }

    [Fact]
    public void MedalDisplayNeedsANewSwipeAndShowsNoBadgeWithoutStars()
    {
        PlayerPrefs.SetInt(StaticVariables._levelStarsData + 2, 1);
        // One swipe reaches level 2, and its single star shows bronze. Raising it to 2 and calling
        // MedalDisplay changes nothing until another swipe.
        Do("load LevelSelection", "wait 0.05", "SwipeControl Swipe 1");
        Assert.Equal("bronze", Get<Image>("Badge").sprite.name);
        PlayerPrefs.SetInt(StaticVariables._levelStarsData + 2, 2);
        Do("Play MedalDisplay");
        Assert.Equal("bronze", Get<Image>("Badge").sprite.name);
        Do("SwipeControl Swipe 1");
        Assert.Null(On("Badge"));
        // Level 3 has no stars, so no badge shows. Three swipes back from 3 stop at level 1, not
        // at 0.
        Do("SwipeControl Swipe -1", "SwipeControl Swipe -1", "SwipeControl Swipe -1");
        Assert.Equal(1, StaticVariables.sv_iInitialLevel);
    }

    [Fact]
    public void UnlockPastTheStringThrowsAndSwitchMasterIntShowsTheLevelsButton()
    {
        Do("load LevelSelection", "wait 0.05", "WatchVideo8 WatchVideo");
        Assert.Null(On("WatchVideo8"));
        // Calling SwitchMasterInt with 17 brings WatchVideo8 back. Level 21 lies past the
        // 20-character string, so unlocking it throws.
        Do("WatchVideoHandler SwitchMasterInt 17");
        Assert.NotNull(On("WatchVideo8"));
        Assert.Throws<IndexOutOfRangeException>(() => Do("WatchVideoHandler UpdateStatusOfUnlock 21"));
    }

    [Fact]
    public void TutorialStartOnceDoneOnlyHidesThePage()
    {
        StartLevel(1);
        // With the tutorial already done, OK only closes the page and play goes on.
        Do("wait 3.1", "Tutorial FuelInstruction", "OK TutorialStart");
        Assert.Null(On("TutorialPage"));
        Assert.Equal(e_GameState.Gameplay, State);
    }

    [Fact]
    public void OnlyGearPChecksTheParkingAndAGearNeedsTheCarsCallback()
    {
        StartLevel(1);
        // Gear 2 outside the parking area leaves the banner text empty.
        Do("wait 3.1", "toggle 2");
        Assert.Equal("", TextOf("ParkBetter"));
        Do("load LevelSelection", "wait 0.05", "Play ThemeLoad", "wait 0.05");
        // With the car's PlayerManager removed, the gear toggle throws a NullReferenceException.
        UnityEngine.Object.Destroy(GameObject.Find("Car").GetComponent<PlayerManager>());
        Assert.Throws<NullReferenceException>(() => Do("toggle 2"));
    }

    [Fact]
    public void ASecondWarningOnlyReplacesTheBannerText()
    {
        StartLevel(1);
        // Toggle 1 outside the area shows the default message, scaled in by 0.3. A later call with
        // new text swaps only the text, and the banner stays at scale 0.
        Do("wait 3.1", "toggle 1", "wait 0.3");
        Assert.Equal("Park  the  car  inside  the  parking  area", TextOf("ParkBetter"));
        Assert.Equal(Vector3.one, On("ParkBetter").transform.localScale);
        Do("wait 3.1", "UIHandler ParkBetterMessageIn again", "wait 0.5");
        Assert.Equal("again", TextOf("ParkBetter"));
        Assert.Equal(Vector3.zero, On("ParkBetter").transform.localScale);
    }
}
