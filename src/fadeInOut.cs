/*
 * Pulses a CanvasGroup's alpha from 1 down to 0.3 over timetoFade seconds, over and over, because
 * inintial and Reverser each start an iTween whose completion calls the other.
 */
using UnityEngine;

public class fadeInOut : MonoBehaviour {
    private CanvasGroup cg;
    public float timetoFade = 0.8f;
	// Use this for initialization
	void Start () {
        cg = gameObject.GetComponent<CanvasGroup>();
        inintial();
	}

    void inintial()
    {
        // Ignoring timescale keeps the pulse running while the game is paused with a timescale of
        // zero.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1d, 
            "to", .3f, 
            "time", timetoFade, 
            "onupdate", "ValueMaster", 
            "onupdatetarget", gameObject, 
            "oncomplete", "Reverser", 
            "oncompletetarget", gameObject,
            "ignoretimescale",true));
    }
    void ValueMaster(float value)
    {
        cg.alpha = value;
    }
    void Reverser()
    {
        // This tween also starts at 1, so alpha jumps back to full at each restart instead of
        // rising gradually.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1d,
            "to", .3f,
            "time", timetoFade,
            "onupdate", "ValueMaster",
            "onupdatetarget", gameObject,
            "oncomplete", "inintial",
            "oncompletetarget", gameObject, "ignoretimescale",true));
    }

	// Update is called once per frame
	void Update () {
	
	}
}
