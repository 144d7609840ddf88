using UnityEngine;

/// <summary>
/// Slides this object to a position and back to where it started.
/// </summary>
public class SlideUI : MonoBehaviour
{
    [Header("Slide")]
    public Vector2 mv_startPosi;
    Vector2 mv_fromPosi, mv_toPosi;

    void Awake()
    {
        mv_startPosi = transform.localPosition;
    }

    /// <summary>
    /// 1 slides to _position over _time, 0 slides back to the start position.
    /// </summary>
    public void SetSlideValue(int _in, float _time, Vector2 _position)
    {
        mv_fromPosi = transform.localPosition;
        mv_toPosi = _in == 1 ? _position : mv_startPosi;
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", _time, "onupdate", "SlideValue", "easeType", iTween.EaseType.linear));
    }

    void SlideValue(float _value)
    {
        transform.localPosition = Vector2.Lerp(mv_fromPosi, mv_toPosi, _value);
    }
}
