// The scenes, built in code as the editor would lay them out: objects, components and the fields
// the Inspector sets. No art: every image is blank.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Must run before any SceneManager.LoadScene, which looks the name up in builders and only
    /// logs when it is missing. SkyTheme1 and SkyTheme2 share one builder, so both names give the
    /// same scene.
    /// </summary>
    public static void Register()
    {
        SceneManager.builders["Menu"] = Menu;
        SceneManager.builders["LevelSelection"] = LevelSelection;
        SceneManager.builders["LoadScene"] = LoadScene;
        SceneManager.builders["SkyTheme1"] = SkyTheme;
        SceneManager.builders["SkyTheme2"] = SkyTheme;
    }

    static void Menu()
    {
        Sounds();
        var title = Add<TitleAnimationHandler>("Title");
        title.mg_reverse = Add<Image>("Reverse", title.gameObject).gameObject;
        title.mg_RP = Add<Image>("RP", title.gameObject).gameObject;
        title.mg_parking = Add<Image>("Parking", title.gameObject).gameObject;
        // The three word images start empty at fill 0, and CarGame below starts at scale zero, so
        // the screen prints them as "fill 0" and "scale (0, 0, 0)" until something changes them.
        foreach (var g in new[] { title.mg_reverse, title.mg_RP, title.mg_parking })
            g.GetComponent<Image>().fillAmount = 0f;
        title.mg_carGame = Add<Image>("CarGame", title.gameObject).gameObject;
        title.mg_carGame.transform.localScale = Vector3.zero;
        Add<MenuManagerNew>("MenuManager");
        var tap = Add<Text>("TapToPlay");
        tap.text = "Tap  to  play";
        // The CanvasGroup is what PrintScreen reads and prints as the prompt's alpha.
        tap.gameObject.AddComponent<CanvasGroup>();
        tap.gameObject.AddComponent<fadeInOut>();
    }

    static void LevelSelection()
    {
        Sounds();
        var ls = Add<LevelSelectionManager>("LevelSelection");
        var g = ls.gameObject;
        // Each SlideUI starts off screen at the given position, and the matching mv_ field holds a
        // resting position beside it; Back, for example, starts at (-700, 400) and its resting
        // position is (-450, 400).
        ls.script_panel = Slide("Panel", g, new Vector2(0f, -800f));
        ls.mv_panelPosi = new Vector2(0f, 0f);
        ls.script_back = Slide("Back", g, new Vector2(-700f, 400f));
        ls.mv_backPosi = new Vector2(-450f, 400f);
        ls.script_UnlockLevels = Slide("UnlockLevels", g, new Vector2(700f, 400f));
        ls.mv_UnlockLevelsPosi = new Vector2(450f, 400f);
        ls.script_more = Slide("More", g, new Vector2(700f, -400f));
        ls.mv_morePosi = new Vector2(450f, -400f);
        // The unlock-all button is the UnlockLevels slide itself, so BuyUnlockAnimation scales the
        // same object that slides.
        ls.unlockAllLevelsBtn = ls.script_UnlockLevels.gameObject;
        ls.script_unlockAnim = ls.unlockAllLevelsBtn.AddComponent<BuyUnlockAnimation>();
        ls.video200Button = Add<Image>("Video200", g).gameObject;

        var panel = ls.script_panel.gameObject;
        ls.mg_levelSelectionParent = panel;
        Add<Text>("Play", panel).text = "Play";
        // The badge starts inactive; the three sprites carry names so that, once one is set on the
        // badge, the screen prints it, for example "image gold".
        ls.mImg_badge = Add<Image>("Badge", panel, false);
        ls.sprite_bronze = new Sprite { name = "bronze" };
        ls.sprite_silver = new Sprite { name = "silver" };
        ls.sprite_gold = new Sprite { name = "gold" };
        Add<SwipeControl>("SwipeControl");
        // One button a level, in the unlock string's order.
        Add<WatchVideoLSHandlerNew>("WatchVideoHandler").WatchVideoButtons = Enumerable.Range(1, 20).Select(i =>
        {
            // Twenty buttons with mi_level 1 to 20, matching SwipeControl's default of 20 levels;
            // each gets an Image so it is printed. As children of the panel, a command such as
            // "WatchVideo3 WatchVideo" reaches one only while the panel is active, since Find
            // skips inactive objects.
            var button = Add<WatchVideoLS>("WatchVideo" + i, panel);
            button.mi_level = i;
            button.gameObject.AddComponent<Image>();
            return button;
        }).ToArray();
    }

    static void LoadScene()
    {
        // The Text only makes this screen visible; LoadSceneHandler's Start replaces the scene on
        // the first frame that runs, that is on the first "wait", not when the scene is built.
        Add<LoadSceneHandler>("Loading").gameObject.AddComponent<Text>().text = "Loading...";
    }

    static void SkyTheme()
    {
        Sounds();
        Add<GameManager>("GameManager");
        var levels = Add<LevelManager>("Levels");
        levels.mg_levelDataArray = Enumerable.Range(1, 20).Select(i =>
        {
            // Twenty inactive levels, each with timers of 30, 60 and 90 seconds: GameManager.Stars
            // gives 3 stars for up to 30 s of play, 2 for up to 60 s, else 1, and its Update fails
            // the level once play passes 90 s.
            var level = Add<LevelData>("Level" + i, levels.gameObject, false);
            level.mf_timer = new[] { 30f, 60f, 90f };
            return level.gameObject;
        }).ToArray();
        // PlayerManager's trigger handlers compare this tag, so "enter Car ParkingArea" marks the
        // car as inside the parking area and "exit Car ParkingArea" clears it.
        Add<Collider>("ParkingArea").gameObject.tag = "Parking";
        Add<Collider>("Car").gameObject.AddComponent<PlayerManager>();
        Add<CameraTouchMovementControl>("Camera");
        Tutorial();

        var ui = Add<UIHandler>("UIHandler");
        // PlayArea is a plain child of UIHandler; a command named on the pause button or a gear
        // climbs through it to UIHandler, because Program sends commands with SendMessageUpwards.
        ui.mg_playArea = Go("PlayArea", ui.gameObject);
        Add<Text>("PauseButton", ui.mg_playArea).text = "||";
        Gears(ui.mg_playArea);
        ui.AvaiableCoins = Add<Text>("Coins", ui.gameObject);
        ui.mtext_warningText = Add<Text>("ParkBetter", ui.gameObject);
        ui.mg_parkBetterUI = ui.mtext_warningText.gameObject;
        // The park-better warning exists from the start but at scale zero, so it is hidden until
        // something scales it up.
        ui.mg_parkBetterUI.transform.localScale = Vector3.zero;

        // The pause and fail screens start inactive; each panel starts at (0, 800) and, with
        // mv_Panel left at (0, 0), slides in to the centre.
        var pause = Add<PauseUITween>("Pause", ui.gameObject, false);
        pause.script_Panel = Slide("PausePanel", pause.gameObject, new Vector2(0f, 800f));
        Add<Text>("Resume", pause.script_Panel.gameObject).text = "Resume";
        ui.mg_pauseUI = Faded(pause);

        var fail = Add<LevelFailTween>("LevelFail", ui.gameObject, false);
        fail.script_Panel = Slide("FailPanel", fail.gameObject, new Vector2(0f, 800f));
        Add<Text>("FailText", fail.script_Panel.gameObject).text = "Level  Failed";
        ui.mg_levelFailUI = Faded(fail);

        var win = Add<LevelWinTween>("LevelComplete", ui.gameObject, false);
        var w = win.gameObject;
        win.script_Panel = Slide("WinPanel", w, new Vector2(0f, 800f));
        // The win panel starts above the screen; the button base and the Home, Next and Retry
        // buttons start at y -800 with resting positions at y -300, Home and Retry 300 to either
        // side.
        win.script_ButtonBase = Slide("ButtonBase", w, new Vector2(0f, -800f));
        win.mv_buttonBase = new Vector2(0f, -300f);
        win.script_home = Slide("Home", w, new Vector2(-300f, -800f));
        win.mv_home = new Vector2(-300f, -300f);
        win.script_next = Slide("Next", w, new Vector2(0f, -800f));
        win.mv_next = new Vector2(0f, -300f);
        win.script_retry = Slide("Retry", w, new Vector2(300f, -800f));
        win.mv_retry = new Vector2(300f, -300f);
        win.LevelCompleteText = Add<Text>("PlayTime", win.script_Panel.gameObject);
        ui.mtext_cashEarned = Add<Text>("CashEarned", win.script_Panel.gameObject);
        Add<Text>("DoubleCoins", win.script_Panel.gameObject).text = "Double  coins";
        ui.mg_levelCompleteUI = Faded(win);
    }

    static void Tutorial()
    {
        var tut = Add<TutorialHandler>("Tutorial");
        // The tutorial page, its four finger images and TutorialAlpha all start inactive; only the
        // instruction and OK texts are given text here.
        tut.mg_tutorialPage = Go("TutorialPage", tut.gameObject, false);
        tut.mtext_instructions = Add<Text>("Instructions", tut.mg_tutorialPage);
        tut.mtext_instructions.text = "Choose  D  to  drive  and  P  to  park";
        var ok = Add<Text>("OK", tut.mg_tutorialPage);
        ok.text = "OK";
        tut.mg_btnOk = ok.gameObject;
        tut.mImg_finger1 = Add<Image>("Finger1", tut.mg_tutorialPage, false);
        tut.mImg_finger2 = Add<Image>("Finger2", tut.mg_tutorialPage, false);
        tut.mImg_finger3 = Add<Image>("Finger3", tut.mg_tutorialPage, false);
        tut.mImg_finger4 = Add<Image>("Finger4", tut.mg_tutorialPage, false);
        tut.mg_tutorialAlpha = Add<Image>("TutorialAlpha", tut.gameObject, false).gameObject;
    }

    /// <summary>Gear toggles 1 (P), 2 (R) and 3 (D) in one group, D on; each change reads the gear.</summary>
    static void Gears(GameObject parent)
    {
        var gears = Add<GearTogglesUI>("Gears", parent);
        // The ToggleGroup sits on the Gears object itself and is used twice: as each toggle's
        // group and as the argument of GetActiveToggle.
        gears.GearToggles = gears.gameObject.AddComponent<ToggleGroup>();
        foreach (var gear in new[] { "1", "2", "3" })
        {
            var toggle = Add<Toggle>(gear, gears.gameObject);
            toggle.group = gears.GearToggles;
            // D ("3") is switched on before onValueChanged is wired on the next line, so building
            // the scene reads no gear.
            toggle.isOn = gear == "3";
            toggle.onValueChanged = on => gears.GetActiveToggle(gears.GearToggles);
        }
    }

    static void Sounds()
    {
        var sounds = Add<SoundManager>("SoundManager");
        // Reflection gives each public AudioSource field of SoundManager its own child object
        // named after the field, so a new field of that type is filled with no change here.
        foreach (var field in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
            field.SetValue(sounds, Add<AudioSource>(field.Name, sounds.gameObject));
    }

    /// <summary>A screen that fades in over the game: its Image starts clear.</summary>
    static GameObject Faded(Component screen)
    {
        // Black at alpha 0: the tweens' FadeValue later changes only the alpha and keeps the
        // black.
        screen.gameObject.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        return screen.gameObject;
    }

    /// <summary>
    /// SlideUI's Awake copies localPosition as its start position; it sees the position set here
    /// only because components added during a scene build are woken after the build rather than
    /// inside AddComponent.
    /// </summary>
    static SlideUI Slide(string name, GameObject parent, Vector2 start)
    {
        var slide = Add<SlideUI>(name, parent);
        slide.transform.localPosition = start;
        slide.gameObject.AddComponent<Image>();
        return slide;
    }

    /// <summary>
    /// Objects are listed in creation order, which is the order PrintScreen prints them and each
    /// frame runs Start and Update; with active false, the object and its children stay out of
    /// Find, the screen and waking.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() =>
        Go(name, parent, active).AddComponent<T>();

    /// <summary>
    /// With a null parent the object sits at the root; SetActive during a build wakes nothing,
    /// because LoadScene wakes the active objects after the builder returns.
    /// </summary>
    static GameObject Go(string name, GameObject parent, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }
}
