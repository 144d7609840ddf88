/*
 * Animates the title: three images fill one after another, and then a fourth object scales in.
 * ReverseCall starts a chain in which each iTween ValueTo drives a fill callback from 0 to 1 over
 * 0.5 s. When each step completes, it starts the next one: reverse, RP, parking, then CarGame.
 * Start must run first, because the fill callbacks use the Image components it caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleAnimationHandler : MonoBehaviour
{
    static public TitleAnimationHandler staticscript;

    [Header("Title object for Animation")]
    public GameObject mg_RP;
    public GameObject mg_reverse;
    public GameObject mg_parking;
    public GameObject mg_carGame;

    Image mImg_reverse, mImg_parking, mImg_RP;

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
        mImg_reverse = mg_reverse.GetComponent<Image>();
        mImg_parking = mg_parking.GetComponent<Image>();
        mImg_RP = mg_RP.GetComponent<Image>();
    }

    public void RPCall()
    {
        // The tween lives on mg_RP but reports to this object. iTween calls RPFill and ParkingCall
        // by name, so those names must stay as they are.
        iTween.ValueTo(mg_RP, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "delay", 0.085f, "onupdatetarget", gameObject, "onupdate", "RPFill", "easeType", iTween.EaseType.linear, "OnComplete", "ParkingCall", "OnCompleteTarget", gameObject));
    }
    public void ReverseCall()
    {
        iTween.ValueTo(mg_reverse, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "delay", 0.120f, "onupdatetarget", gameObject, "onupdate", "ReverseFill", "easeType", iTween.EaseType.linear, "OnComplete", "RPCall", "OnCompleteTarget", gameObject));
    }
    public void ParkingCall()
    {
        iTween.ValueTo(mg_parking, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "delay", 0.120f, "onupdatetarget", gameObject, "onupdate", "ParkingFill", "easeType", iTween.EaseType.linear, "OnComplete", "CarGame", "OnCompleteTarget", gameObject));
    }
    public void CarGame()
    {
        // This starts about 1.8 s after ReverseCall: delays of 0.12 + 0.085 + 0.12 s plus three
        // 0.5 s fills. The object then overshoots elastically for 1 s before settling at full
        // scale.
        iTween.ScaleTo(mg_carGame, iTween.Hash("Scale", Vector3.one, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    public void ReverseFill(float _value)
    {
        mImg_reverse.fillAmount = _value;
    }
    public void RPFill(float _value)
    {
        mImg_RP.fillAmount = _value;
    }
    public void ParkingFill(float _value)
    {
        mImg_parking.fillAmount = _value;
    }
}
