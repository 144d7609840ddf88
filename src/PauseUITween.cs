/*
 * Animates the pause screen with iTween: SlideInPanelIn waits, then moves the panel to mv_Panel in
 * 0.3 s, SlideInPanelOut sends it back to the position SlideUI recorded on waking, and Fade drives
 * FadeValue to change only the alpha of this object's Image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Animates the pause screen: slides its panel in and out and fades this object's Image.
/// </summary>
public class PauseUITween : MonoBehaviour
{
    /// <summary>
    /// The first enabled instance claims staticscript; disabling clears the slot only if it still
    /// holds this one.
    /// </summary>
    public static PauseUITween staticscript;

    [Header("Slide UI")]
    public SlideUI script_Panel;

    [Header("Slide Position")]
    public Vector2 mv_Panel;
    Image mImg_alpha;

    void OnEnable()
    {
        if (staticscript == null)
            staticscript = this;
    }
    void OnDisable()
    {
        if (staticscript == this)
            staticscript = null;
    }

    void Start()
    {
        mImg_alpha = this.gameObject.GetComponent<Image>();
    }

    public IEnumerator SlideInPanelIn(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        script_Panel.SetSlideValue(1, 0.3f, mv_Panel);
    }

    public IEnumerator SlideInPanelOut(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        script_Panel.SetSlideValue(0, 0.3f, mv_Panel);
    }

    public void Fade(float _fromvalue, float _toValue)
    {
        // Waits 0.12 s, then runs linearly for 0.35 s; from 1 to 0, FadeValue gets about 0.5
        // halfway.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", _fromvalue, "to", _toValue, "time", 0.35f, "delay", 0.12f,
            "onupdatetarget", this.gameObject, "onupdate", "FadeValue", "easeType", iTween.EaseType.linear));
    }
    void FadeValue(float _value)
    {
        mImg_alpha.color = new Color(mImg_alpha.color.r, mImg_alpha.color.g, mImg_alpha.color.b, _value);
    }
}
