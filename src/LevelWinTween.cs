/*
 * Animates the level-complete panel. It counts the shown time up from zero, slides the panel in,
 * and then slides the home, next and retry buttons in one after another. It can also fade this
 * object's Image alpha through an iTween value tween. The time target comes either from the caller
 * or from GameManager.staticscript.mf_playTime. Other scripts reach it through the static
 * staticscript field.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections.Generic;

public class LevelWinTween : MonoBehaviour
{
    public static LevelWinTween staticscript;
    #region ++++++++++++++++++++++  VARIABLES ++++++++++++++++++++++

    [Header("Badge GameObject")]

    [Header("Fb buttons")]

    [Header("Slide UI")]
    public SlideUI script_Panel;          // SlideUI Script of panel

    public SlideUI script_next;          // SlideUI Script of next button
    public SlideUI script_home;          // SlideUI Script of home button
    public SlideUI script_retry;          // SlideUI Script of retry button
    public SlideUI script_ButtonBase;

    [Header("Slide Position")]
    public Vector2 mv_Panel;
    public Vector2 mv_next;
    public Vector2 mv_home;
    public Vector2 mv_retry;
    public Vector2 mv_buttonBase;
    Image mImg_alpha;

    #endregion
    public Text LevelCompleteText;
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
        // FadeValue uses this Image, so Fade should only be called after Start has run.
        mImg_alpha = this.gameObject.GetComponent<Image>();
    }
    void ScoreUpdater(float x)
    {
        // The tween passes fractional values; the display shows the whole seconds.
        LevelCompleteText.text = ((int)x).ToString();
    }
    /// <summary>
    /// Only waits _delay seconds; _badgeGive is not read.
    /// </summary>
    public IEnumerator Badge(int _badgeGive, float _delay)
    {


        yield return new WaitForSeconds(_delay);
    }



    public void PopFbBtn()
    {
    }

    void StateChange()
    {
        StaticVariables.enum_MenuState = e_MenuState.LevelWin;
    }

    /// <summary>
    /// The text counts from 0 to playtime over 0.3s after a 0.3s delay. After _delay, the buttons
    /// slide with durations of 0.15s, 0.3s and 0.45s, so they arrive one after another. PopFbBtn
    /// runs 0.25s later.
    /// </summary>
    public IEnumerator SlideInPanel(float _delay, float playtime)
    {
        iTween.ValueTo(LevelCompleteText.gameObject, iTween.Hash("from", 0, "to", playtime, "time", 0.3f, "delay", 0.3f,
       "onupdate", "ScoreUpdater", "onupdatetarget", this.gameObject));
        script_Panel.SetSlideValue(1, 0.15f, mv_Panel);
        script_ButtonBase.SetSlideValue(1, 0.3f, mv_buttonBase);

        yield return new WaitForSeconds(_delay);
        script_home.SetSlideValue(1, 0.15f, mv_home);
        script_next.SetSlideValue(1, 0.3f, mv_next);
        script_retry.SetSlideValue(1, 0.45f, mv_retry);
        Invoke("PopFbBtn", 0.25f);

    }
    /// <summary>
    /// Same as the other overload, but the time comes from GameManager and the button base does not
    /// slide.
    /// </summary>
    public IEnumerator SlideInPanel(float _delay)
    {
        iTween.ValueTo(LevelCompleteText.gameObject, iTween.Hash("from", 0, "to", GameManager.staticscript.mf_playTime, "time", 0.3f, "delay", 0.3f,
       "onupdate", "ScoreUpdater", "onupdatetarget", this.gameObject));
        script_Panel.SetSlideValue(1, 0.15f, mv_Panel);

        yield return new WaitForSeconds(_delay);
        script_home.SetSlideValue(1, 0.15f, mv_home);
        script_next.SetSlideValue(1, 0.3f, mv_next);
        script_retry.SetSlideValue(1, 0.45f, mv_retry);

        Invoke("PopFbBtn", 0.25f);

    }

    /// <summary>
    /// Tweens alpha from _fromvalue to _toValue over 0.35s after 0.12s. FadeValue applies each
    /// step.
    /// </summary>
    public void Fade(float _fromvalue, float _toValue)
    {
        iTween.ValueTo(this.gameObject, iTween.Hash("from", _fromvalue, "to", _toValue, "time", 0.35f, "delay", 0.12f,
            "onupdatetarget", this.gameObject, "onupdate", "FadeValue", "easeType", iTween.EaseType.linear));
    }
    void FadeValue(float _value)
    {
        // Only alpha changes; red, green and blue stay the same.
        mImg_alpha.color = new Color(mImg_alpha.color.r, mImg_alpha.color.g, mImg_alpha.color.b, _value);

    }


    #endregion
}
