/*
 * Runs the level-selection screen. It slides its panel and buttons in on a fixed timeline, shows a
 * medal for the level the player swiped to, and turns a starting level number into a theme and
 * level before loading the next scene. On first run it saves a 20-character string with one
 * character per level, starting with only the first level set to '1'. It hides the unlock-all
 * button and the video button when everything is already unlocked. Other scripts reach it through
 * the static staticscript field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectionManager : MonoBehaviour
{
    #region ++++++++++++++++++++++  VARIABLES ++++++++++++++++++++++

    /// <summary>
    /// Set by the first instance to be enabled. Any instance that is disabled clears it, whichever
    /// instance set it.
    /// </summary>
    public static LevelSelectionManager staticscript;

    [Header("Slide UI scripts")]

    public SlideUI script_back;
    public SlideUI script_UnlockLevels;
    public SlideUI script_more;
    public SlideUI script_select;
    public SlideUI script_panel;
    [Header("Slide UI scripts")]

    public Vector2 mv_backPosi;
    public Vector2 mv_UnlockLevelsPosi;
    public Vector2 mv_morePosi;
    public Vector2 mv_selectPosi;
    public Vector2 mv_panelPosi;

    public GameObject mg_levelSelectionParent;
    /// <summary>
    /// Set when the player swipes. MedalDisplay clears it, so each swipe shows the medal only once.
    /// </summary>
    public bool mb_userLevelSwipe = false;

    public Image mImg_badge;
    public Sprite sprite_bronze;
    public Sprite sprite_silver;
    public Sprite sprite_gold;

    #endregion


    public BuyUnlockAnimation script_unlockAnim;

    public Text AvaiableCoins;

    public GameObject unlockAllLevelsBtn;

    public GameObject video200Button;
    public string WatchVideoValue = "3,3,3,3,3,3,3,3";


    #region ++++++++++++++++++++++  UNITY CALLS ++++++++++++++++++++++

    void OnEnable()
    {

        if (staticscript == null)
            staticscript = this;
    }

    void OnDisable()
    {
        if (staticscript != null)
            staticscript = null;
    }
    #endregion

    #region ++++++++++++++++++++++  SCRIPT METHODS ++++++++++++++++++++++ 
    void Start()
    {
        // A value of 1 from AdManager means all levels are unlocked, so the unlock-all button is
        // not needed.
        if(AdManager.LevelsUnlocked == 1)
        {
            unlockAllLevelsBtn.SetActive(false);
        }
        StaticVariables.mCurrentScene = e_SCENE_STATE.LevelSelection;
        if (!PlayerPrefs.HasKey(StaticVariables.sv_LevelSelectionArray))
        {
            // This writes "1" followed by nineteen '0' characters, 20 characters in total.
            PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, "1" + new string('0', 19));
        }
 
        StartCoroutine (UiAllIn(0.5f));

        if (SoundManager.staticscript != null)
            SoundManager.staticscript.LevelSelectionPage();

        // All twenty characters are '1', so there is nothing left for the video button to unlock.
        if (PlayerPrefs.GetString(StaticVariables.sv_LevelSelectionArray)=="11111111111111111111")
        {
            video200Button.SetActive(false);
        }

        // The order of calls in Start does not hold back the slide-in. UiAllIn is a coroutine and
        // keeps running across frames.
        AdManager.instance.RunActions(AdManager.PageType.LvlSelection, 1, 0);
    }
    void Update()
    {
    }
    



    public void UpdateMoneyText()
    {
    }

    /// <summary>
    /// Timeline when Start passes 0.5: the panel slides at once; back, unlock and more slide at
    /// 0.5s; the unlock animation starts at 0.75s; StateSet runs at about 1.75s.
    /// </summary>
    public IEnumerator UiAllIn(float _delay)
    {
        script_panel.SetSlideValue(1, 0.3f, mv_panelPosi);

        yield return new WaitForSeconds(_delay);
        script_back.SetSlideValue(1, 0.45f, mv_backPosi);
        script_UnlockLevels.SetSlideValue(1, 0.45f, mv_UnlockLevelsPosi);
        script_more.SetSlideValue(1, 0.6f, mv_morePosi);

        yield return new WaitForSeconds(0.25f);
        Invoke("StateSet", 1);

        ButtonUnlockAnim();

    }

    /// <summary>
    /// This goes through the static reference, so it only works while a LevelSelectionManager is
    /// enabled.
    /// </summary>
    public void StateSet()
    {
        staticscript.InitialCheck();

        StaticVariables.enum_MenuState = e_MenuState.LevelSelection;
    }
    /// <summary>
    /// Tweens a value from 0 to _value over 0.5s after a 0.12s delay. On each update it calls the
    /// method named _funcName on this GameObject.
    /// </summary>
    public void BarInfo(string _funcName, float _value)
    {
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", _value, "time", 0.5f, "delay", 0.12f,
            "onupdatetarget", this.gameObject, "onupdate", _funcName, "easeType", iTween.EaseType.linear));
    }

    /// <summary>
    /// Turns sv_iInitialLevel into a theme and level. Cases 1 to 20 keep the same level number.
    /// Cases 21 to 24 give levels 20, 11, 12 and 12. Every case sets theme 2. A value outside 1 to
    /// 24 leaves both fields as they were.
    /// </summary>
    public void ThemeLoad()
    {
        Debug.Log("ThemeLoad");
        Debug.Log(StaticVariables.sv_iInitialLevel + "inintial level value");

        switch (StaticVariables.sv_iInitialLevel)
        {
            case 1:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 1;
                break;

            case 2:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 2;
                break;

            case 3:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 3;
                break;

            case 4:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 4;
                break;

            case 5:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 5;
                break;

            case 6:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 6;
                break;

            case 7:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 7;
                break;

            case 8:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 8;
                break;

            case 9:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 9;
                break;

            case 10:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 10;
                break;

            case 11:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 11;
                break;

            case 12:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 12;
                break;
            case 13:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 13;
                break;
            case 14:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 14;
                break;
            case 15:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 15;
                break;
            case 16:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 16;
                break;
            case 17:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 17;
                break;
            case 18:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 18;
                break;
            case 19:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 19;
                break;
            case 20:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 20;
                break; 
            case 21:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 20;
                break; 
            case 22:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 11;
                break; 
            case 23:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 12;
                break; 
            case 24:
                StaticVariables.sv_iThemeNumber = 2;
                StaticVariables.sv_ilevelSelected = 12;
                break;

        }
        // Theme 1 goes to SkyTheme2 and theme 2 to SkyTheme1. The target name is stored in
        // StaticVariables before LoadScene is opened. Any other theme number loads nothing.
        if (StaticVariables.sv_iThemeNumber == 1)
        {
            StaticVariables.sv_sLoadScene = "SkyTheme2";
            SceneManager.LoadScene("LoadScene");
        }
        else if (StaticVariables.sv_iThemeNumber == 2)
        {
            StaticVariables.sv_sLoadScene = "SkyTheme1";
            SceneManager.LoadScene("LoadScene");
        }
    }

    void InitialCheck()
    {

    }
    /// <summary>
    /// Shows the medal only once per swipe.
    /// </summary>
    public void MedalDisplay()
    {

        if (mb_userLevelSwipe == false)
            return;

        mb_userLevelSwipe = false;
        mImg_badge.gameObject.SetActive(false);
        // SwipeControl's currentValue starts at zero, while the saved star keys start at one. For
        // example, currentValue 0 reads the stars saved for level 1. A star count other than 1 to
        // 3 leaves the badge hidden.
        switch (PlayerPrefs.GetInt(StaticVariables._levelStarsData +(SwipeControl.Instance.currentValue+1) ))
        {
            case 1:
                mImg_badge.sprite = sprite_bronze;
                BadgeEffect();
                break;

            case 2:
                mImg_badge.sprite = sprite_silver;
                BadgeEffect();
                break;

            case 3:
                mImg_badge.sprite = sprite_gold;
                BadgeEffect();
                break;
        }
    }



    /// <summary>
    /// Scales the badge from zero up to full size over one second with an elastic ease. This gives
    /// a pop-in effect.
    /// </summary>
    public void BadgeEffect()
    {
        mImg_badge.gameObject.SetActive(true);
        mImg_badge.transform.localScale = Vector3.zero;
        iTween.ScaleTo(mImg_badge.gameObject, iTween.Hash("Scale", Vector3.one, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }

    public void ButtonUnlockAnim()
    {
        script_unlockAnim.UnlockLevelBtn();
    }
    #endregion
}
