/*
 * Drives the game through command lines, one test per job, and checks the objects, saved
 * preferences and static state each step leaves behind. Each test starts from the state the Play
 * constructor resets, so no test relies on another one. Do hands each line to Program.Do in order,
 * and the wait lines give timed animations and state changes room to run before the asserts read
 * them. Levels are reached through StartLevel, which swipes forward from level 1 and then presses
 * play.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, in its order.</summary>
public class JobTests : Play
{
    [Fact]
    public void TitleScreenFillsTheTitleAndPulsesTapToPlay()
    {
        // After 0.35 the tap-to-play alpha must sit between 0.3 and 0.99, which only a pulse still
        // in motion gives.
        Do("load Menu", "wait 0.35");
        Assert.True(Get<AudioSource>("audio_menu").isPlaying);
        Assert.InRange(Get<CanvasGroup>("TapToPlay").alpha, 0.3f, 0.99f);
        // Four more seconds let every title fill and the CarGame scale-up finish, so the asserts
        // compare exact end values.
        Do("wait 4");
        foreach (var title in new[] { "Reverse", "RP", "Parking" })
            Assert.Equal(1f, Get<Image>(title).fillAmount);
        Assert.Equal(Vector3.one, On("CarGame").transform.localScale);
    }

    [Fact]
    public void LevelSelectionSlidesInAndSeedsTheUnlockString()
    {
        // LevelWin is set first so the last assert shows that loading the screen puts the menu
        // state back to LevelSelection.
        StaticVariables.enum_MenuState = e_MenuState.LevelWin;
        Do("load LevelSelection", "wait 0.4");
        Assert.Equal(Vector3.zero, At("Panel"));
        // Back starts at x -700 and sits at -450 two seconds later, so it slides 250 units to the
        // right.
        Assert.Equal(new Vector3(-700f, 400f, 0f), At("Back"));
        // A fresh save gets 20 characters: '1' for the open level 1 and '0' for each of the other
        // 19.
        Assert.Equal("1" + new string('0', 19), PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
        Assert.True(Get<AudioSource>("audio_levelSelection").isPlaying);
        Do("wait 2");
        Assert.Equal(new Vector3(-450f, 400f, 0f), At("Back"));
        Assert.Equal(Vector3.one, On("UnlockLevels").transform.localScale);
        Assert.NotNull(On("Video200"));
        Assert.Equal(e_MenuState.LevelSelection, StaticVariables.enum_MenuState);
    }

    [Fact]
    public void SwipeChoosesTheLevelAndShowsItsBadge()
    {
        // Three stars stored for level 2 should bring up the gold badge once one swipe moves from
        // level 1 to level 2.
        PlayerPrefs.SetInt(StaticVariables._levelStarsData + 2, 3);
        Do("load LevelSelection", "wait 0.05", "SwipeControl Swipe 1", "wait 1.5");
        Assert.Equal(2, StaticVariables.sv_iInitialLevel);
        Assert.Equal("gold", Get<Image>("Badge").sprite.name);
        Assert.Equal(Vector3.one, On("Badge").transform.localScale);
    }

    [Fact]
    public void WatchingAVideoUnlocksItsLevel()
    {
        Do("load LevelSelection", "wait 0.05", "WatchVideo3 WatchVideo");
        // Watching the video of level 3 flips the third character, so "1" plus 19 zeros becomes
        // "101" plus 17 zeros, and its button gives way to the one of level 4.
        Assert.Equal("101" + new string('0', 17), PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray));
        Assert.Null(On("WatchVideo3"));
        Assert.NotNull(On("WatchVideo4"));
    }

    [Fact]
    public void PlayLoadsTheChosenLevelThroughTheLoadingScene()
    {
        // Two swipes go from level 1 to level 3. Loading is checked before the wait, and after it
        // level 3 of SkyTheme1 stands in place of level 2.
        Do("load LevelSelection", "wait 0.05", "SwipeControl Swipe 1", "SwipeControl Swipe 1", "Play ThemeLoad");
        Assert.NotNull(On("Loading"));
        Do("wait 0.1");
        Assert.Equal("SkyTheme1", StaticVariables.sv_sLoadScene);
        Assert.NotNull(On("Level3"));
        Assert.Null(On("Level2"));
    }

    [Fact]
    public void ALaterPlaySkipsTheTutorialAndCountsOnlyPlayTime()
    {
        // Gameplay starts between 2.8 and 4 seconds after StartLevel, and by the 4-second check
        // about one second of play time has been counted.
        StartLevel(4);
        Assert.NotNull(On("Level4"));
        Assert.True(Get<AudioSource>("audio_inGame").isPlaying);
        Assert.Null(On("TutorialPage"));
        Do("wait 2.8");
        Assert.Equal(e_GameState.PreGame, State);
        Do("wait 1.2");
        Assert.Equal(e_GameState.Gameplay, State);
        Assert.InRange(GameManager.staticscript.mf_playTime, 0.8f, 1.2f);
        float played = GameManager.staticscript.mf_playTime;
        // Two seconds spent paused must leave mf_playTime exactly where it was.
        Do("PauseButton PauseUI", "wait 2");
        Assert.Equal(played, GameManager.staticscript.mf_playTime);
    }

    [Fact]
    public void TutorialStepsThroughItsTextsThenStartsPlay()
    {
        // tutorialDone false leaves the tutorial preference unset, so the page shows. Each OK
        // press moves on one text, and the third press closes the page and saves the preference as
        // 1.
        StartLevel(1, tutorialDone: false);
        Assert.NotNull(On("Finger1"));
        Do("OK TutorialStart");
        Assert.Equal("Tap  and  Hold  the  Accelerator  to  move  ahead", TextOf("Instructions"));
        Do("OK TutorialStart");
        Assert.Equal("Tap  and  Hold  the  Brake  to  Deccelerate and Reverse", TextOf("Instructions"));
        Do("OK TutorialStart");
        Assert.Null(On("TutorialPage"));
        Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.sv_ipreftutorial));
        Do("wait 1.1");
        Assert.Equal(e_GameState.Gameplay, State);
        Do("Tutorial FuelInstruction");
        Assert.Equal("When  your  fuel  is  low  Drive  to  the  nearest  Gas  Station.", TextOf("Instructions"));
        Do("Tutorial TrafficInstructions");
        Assert.StartsWith("Observe  the  traffic  light", TextOf("Instructions"));
    }

    [Fact]
    public void TheCarTakesTheGearOfTheToggles()
    {
        StartLevel(1);
        // After 2.1 seconds the car is in gear 3, and toggle 2 then sets gear 2.
        Do("wait 2.1");
        Assert.Equal(3, PlayerManager.staticscript.mi_gear);
        Do("toggle 2");
        Assert.Equal(2, PlayerManager.staticscript.mi_gear);
    }

    [Fact]
    public void ParkingInsideTheAreaWinsTheLevel()
    {
        StartLevel(2);
        // Ten seconds of play earn 3 stars at 425 per level number, so level 2 pays 500 + 850 =
        // 1350. That sum is shown at once and again on the win panel four seconds later.
        Do("wait 3.1", "wait 10", "enter Car ParkingArea", "toggle 1");
        Assert.Equal(3, PlayerPrefs.GetInt(StaticVariables._levelStarsData + 2));
        Assert.Equal(500 + 425 * 2, Coins);
        Assert.Equal("1350", TextOf("Coins"));
        Assert.Null(On("PlayArea"));
        Do("wait 4");
        Assert.Equal("1350", TextOf("CashEarned"));
        Assert.Equal("10", TextOf("PlayTime"));
        Assert.Equal(new Vector3(0f, -300f, 0f), At("Next"));
        Assert.Equal(0.75f, Get<Image>("LevelComplete").color.a);
        Assert.True(Get<AudioSource>("audio_levelWin").isPlaying);
    }

    [Fact]
    public void DoubleCoinsAddsTheRewardAgain()
    {
        StartLevel(1);
        // Level 1 pays 500 + 425 = 925, and DoubleCoins adds the same amount again for 1850.
        Do("wait 3.1", "enter Car ParkingArea", "toggle 1", "wait 4", "DoubleCoins DoubleCoins");
        Assert.Equal(2 * (500 + 425), Coins);
        Assert.Equal("1850", TextOf("CashEarned"));
    }

    [Fact]
    public void RunningOutOfTimeFailsTheLevel()
    {
        StartLevel(1);
        // Three seconds reach gameplay, then 90.1 more run out the clock.
        Do("wait 3", "wait 90.1");
        Assert.Equal(e_GameState.GameOver, State);
        Assert.NotNull(On("LevelFail"));
        Assert.Null(On("PlayArea"));
        Do("wait 2.5");
        Assert.True(Get<AudioSource>("audio_levelFail").isPlaying);
        Assert.Equal(Vector3.zero, At("FailPanel"));
        // A positive y angle shows the camera has turned by the time the fail panel is centred.
        Assert.True(On("Camera").transform.eulerAngles.y > 0f);
    }

    [Fact]
    public void PauseAndResume()
    {
        StartLevel(1);
        // Pausing hides the play area at once, and the pause panel is centred by 0.6.
        Do("wait 3.1", "PauseButton PauseUI");
        Assert.Equal(e_GameState.Pause, State);
        Assert.Null(On("PlayArea"));
        Do("wait 0.6");
        Assert.Equal(Vector3.zero, At("PausePanel"));
        Do("Resume ResumeUI");
        Assert.Equal(e_GameState.Gameplay, State);
        // After resuming, the Pause object is still there at 0.95 and gone by 1.05. The play area
        // comes back only between 1.05 and 1.3.
        Do("wait 0.95");
        Assert.NotNull(On("Pause"));
        Do("wait 0.1");
        Assert.Null(On("Pause"));
        Assert.Null(On("PlayArea"));
        Do("wait 0.25");
        Assert.NotNull(On("PlayArea"));
    }

    [Fact]
    public void SoundsPlayOnTheirOwn()
    {
        // Each SoundManager method is called straight from the menu, outside any screen flow, and
        // starts its own audio source.
        Do("load Menu", "SoundManager ButtonSound", "SoundManager CarSelectionPage", "SoundManager FadeSound");
        Assert.True(Get<AudioSource>("audio_btn").isPlaying);
        Assert.True(Get<AudioSource>("audio_carSelection").isPlaying);
        Assert.True(Get<AudioSource>("audio_FadeSound").isPlaying);
    }
}
