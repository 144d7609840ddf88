/*
 * Static state shared between scenes: game and menu state, the selected level, car and theme, and
 * string keys for values stored in PlayerPrefs.
 */
using UnityEngine;

public class StaticVariables
{
    public static e_GameState enum_GameState;
    public static e_MenuState enum_MenuState;
    public static e_SCENE_STATE mCurrentScene;
    public static int sv_ilevelSelected,sv_iselectedCar,sv_iInitialLevel,sv_iThemeNumber;
    public static string sv_sLoadScene;
    public static bool sv_bsound;


    public static string _levelStarsData = "Game_LevelStars_";
    public static string sv_prefVehiclesBought = "sv_prefVehiclesBought";
    public static string sv_iprefLevels =  "sv_iprefLevels";
    public static string sv_prefBadgeWon = "sv_prefBadgeWon";
    /// <summary>
    /// The money and tutorial strings are PlayerPrefs keys used by UIHandler and TutorialHandler.
    /// Changing such a value makes data saved under the old key unreachable.
    /// </summary>
    public static string sv_iprefMoneyEarned = "sv_iprefMoneyEarned";
    public static string sv_ipreftutorial = "sv_ipreftutorial";
    public static string sv_LevelSelectionArray = "LevelSelectionStringArray";
    public static string sv_LevelSelectionWatchVideoArray = "LevelSelectionWatchVideoArray";
    public static string sv_SteeringType = "VehicleSteeringtype";
    public static string sv_UpgradePageVideo = "watchVideoUpgadePage";
    public static string sv_MenuPref = "MenuCount";
}
