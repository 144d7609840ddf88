/*
 * On its first frame, starts the menu music when a SoundManager is registered, then calls the
 * title's ReverseCall; staticscript holds the first enabled instance.
 */
using UnityEngine;

/// <summary>
/// Starts the menu music and the title animation.
/// </summary>
public class MenuManagerNew : MonoBehaviour
{
    public static MenuManagerNew staticscript;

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
        if (SoundManager.staticscript != null)
            SoundManager.staticscript.MenuMusic();
        TitleAnimationHandler.staticscript.ReverseCall();
    }
}
