/*
 * Drives the in-game screens: level complete, level fail, pause and a short park-better warning,
 * and credits the coin reward. Each end-of-level call stops the car, hides the play area, shows
 * its panel and sets the camera's LevelFailRoateCam flag. A coroutine then plays the sound and
 * starts LevelWinTween or LevelFailTween. Rewards are added to the money total in PlayerPrefs and
 * counted up on screen by an iTween value tween. DoubleCoins adds the same reward again after a
 * rewarded video. Other scripts reach this class through staticscript.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour
{
    static public UIHandler staticscript;

    //--------------UI OBJECTS---------------
    [Header("InGame UI")]
    public GameObject mg_playArea;
    public GameObject mg_levelFailUI, mg_levelCompleteUI, mg_pauseUI, mg_parkBetterUI;

    public Text mtext_warningText, mtext_cashEarned;
    public Text AvaiableCoins;

    /// <summary>
    /// Holds the last computed level reward. DoubleCoins reads it, so a LevelCompleteUI call must
    /// set it first.
    /// </summary>
    private int _cashValue;

    void OnEnable()
    {
        if (staticscript == null)
        {
            staticscript = this;
        }
    }

    void OnDisable()
    {
        if (staticscript != null)
        {
            staticscript = null;
        }
    }

    void Start()
    {
        
    }

    public void UpdateMoneyText()
    {
        AvaiableCoins.text = PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned, 0).ToString();
    }

    /// <summary>
    /// Reward example: level 4 with 2 stars gives 500 + 275 × 4 = 1600 coins. A star value outside
    /// 1 to 3 leaves _cashValue at its previous value, and that value is still added.
    /// </summary>
    public void LevelCompleteUI(int _starValue, float playtime)
    {
        PlayerManager.staticscript.StopCar();
        mg_playArea.SetActive(false);
        mg_levelCompleteUI.SetActive(true);
        CameraTouchMovementControl.Instance.LevelFailRoateCam = true;

        StartCoroutine(LevelWinDelay(_starValue, 0.2f, playtime));

        if (_starValue == 1)
        {
            _cashValue = 500 + (125 * StaticVariables.sv_ilevelSelected);
        }
        else if (_starValue == 2)
        {
            _cashValue = 500 + (275 * StaticVariables.sv_ilevelSelected);
        }
        else if (_starValue == 3)
        {
            _cashValue = 500 + (425 * StaticVariables.sv_ilevelSelected);
        }
        // Adds to the saved total rather than replacing it. GetInt returns 0 if the key has never
        // been set.
        PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, (PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned) + _cashValue));
        UpdateMoneyText();
        CashTextTween(_cashValue);
    }
    /// <summary>
    /// Works like the overload above but takes no play time, slides the panel in 0.15 s and does
    /// not refresh the coin counter text.
    /// </summary>
    public void LevelCompleteUI(int _starValue)
    {
		Debug.Log ("levelcomplete UI");
        PlayerManager.staticscript.StopCar();
        mg_playArea.SetActive(false);
        mg_levelCompleteUI.SetActive(true);
        CameraTouchMovementControl.Instance.LevelFailRoateCam = true;

        StartCoroutine(LevelWinDelay(_starValue, 0.2f));

        if (_starValue == 1)
        {
            _cashValue = 500 + (125 * StaticVariables.sv_ilevelSelected);
        }
        else if (_starValue == 2)
        {
            _cashValue = 500 + (275 * StaticVariables.sv_ilevelSelected);
        }
        else if (_starValue == 3)
        {
            _cashValue = 500 + (425 * StaticVariables.sv_ilevelSelected);
        }
        PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, (PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned) + _cashValue));
        CashTextTween(_cashValue);
    }
    public void LevelFailUI()
    {
        PlayerManager.staticscript.StopCar();
        mg_playArea.SetActive(false);
        mg_levelFailUI.SetActive(true);
        CameraTouchMovementControl.Instance.LevelFailRoateCam = true;

        StartCoroutine(LevelFailDelay(2f));
    }
    public void PauseUI()
    {
        // The game state switches to Pause before any animation starts, and the fade and slide run
        // side by side.
        StaticVariables.enum_GameState = e_GameState.Pause;
        mg_playArea.SetActive(false);
        mg_pauseUI.SetActive(true);
        PauseUITween.staticscript.Fade(0f, 0.75f);
        StartCoroutine(PauseUITween.staticscript.SlideInPanelIn(0.15f));
    }
    public void ResumeUI()
    {
        StaticVariables.enum_GameState = e_GameState.Gameplay;

        PauseUITween.staticscript.Fade(0.75f, 0f);
        StartCoroutine(PauseUITween.staticscript.SlideInPanelOut(0.15f));
        // Hides the pause panel at 1 s and brings back the play area at 1.25 s, well after the
        // 0.15 s slide-out.
        StartCoroutine(PauseFalseDelay(1f));
        StartCoroutine(ControlTrueDelay(1.25f));
    }
    public void ParkBetterMessageIn(string _warning)
    {
        mtext_warningText.text = _warning;
        // Any iTween on the warning, whether the grow tween or the pending shrink, blocks a new
        // animation. Repeated warnings within about 3.5 s therefore only swap the text.
        if (mg_parkBetterUI.GetComponent<iTween>() == null)
        {
            iTween.ScaleTo(mg_parkBetterUI, iTween.Hash("Scale", Vector3.one, "time", 0.25f, "easetype", iTween.EaseType.linear, "OnComplete", "ParkBetterMessageOut", "OnCompleteTarget", gameObject));
        }
    }
    public void ParkBetterMessageOut()
    {
        // Waits 3 s at full size, then shrinks over 0.25 s.
        iTween.ScaleTo(mg_parkBetterUI, iTween.Hash("Scale", Vector3.zero, "delay", 3, "time", 0.25, "easetype", iTween.EaseType.linear));
    }

    IEnumerator PauseFalseDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        mg_pauseUI.SetActive(false);
    }
    IEnumerator LevelWinDelay(int _starValue , float _delay, float playtime)
    {
        yield return new WaitForSeconds(_delay);
        if (SoundManager.staticscript != null)
        {
            SoundManager.staticscript.LevelWin();
        }
        LevelWinTween.staticscript.Fade(0f, 0.75f);
        StartCoroutine(LevelWinTween.staticscript.SlideInPanel(0.3f, playtime));
        StartCoroutine(LevelWinTween.staticscript.Badge(_starValue, 1.5f));
    }

	IEnumerator LevelWinDelay(int _starValue , float _delay)
	{
		yield return new WaitForSeconds(_delay);
		if (SoundManager.staticscript != null)
		{
			SoundManager.staticscript.LevelWin();
		}
		LevelWinTween.staticscript.Fade(0f, 0.75f);
		StartCoroutine(LevelWinTween.staticscript.SlideInPanel(0.15f));
		StartCoroutine(LevelWinTween.staticscript.Badge(_starValue, 1.5f));
	}

    IEnumerator LevelFailDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        if (SoundManager.staticscript != null)
        {
            SoundManager.staticscript.LevelFail();
        }
        LevelFailTween.staticscript.Fade(0f, 0.75f);
        StartCoroutine(LevelFailTween.staticscript.SlideInPanel(0.15f));
    }
    IEnumerator ControlTrueDelay(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        mg_playArea.SetActive(true);
    }

    void CashTextTween(int _value)
    {
        // Counts from 0 to the reward over 0.5 s, starting 3 s after the call.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", _value, "time", 0.5f, "delay", 3f, "onupdatetarget", gameObject, "onupdate", "ShowCashText", "easeType", iTween.EaseType.linear));
    }
    void ShowCashText(float _value)
    {
        mtext_cashEarned.text = ((int)_value).ToString();
        // Runs on every tween update, so RunActions is called many times during the count, each
        // time with the level and the saved total.
        AdManager.instance.RunActions(AdManager.PageType.LC, StaticVariables.sv_ilevelSelected, PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned));
        Debug.Log("show cash text:::");
    }

    public void DoubleCoins()
    {
        // The callback can run later. On success it credits _cashValue a second time and shows the
        // new saved total, not the reward, in the cash text.
        AdManager.instance.ShowRewardVideoWithCallback((bool result) =>
        {
            if (result)
            {
                PlayerPrefs.SetInt(StaticVariables.sv_iprefMoneyEarned, (PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned) + _cashValue));
                mtext_cashEarned.text = PlayerPrefs.GetInt(StaticVariables.sv_iprefMoneyEarned).ToString();
            }
        }
        );

    }
}
