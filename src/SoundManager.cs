/*
 * Holds the game's audio sources and has one method per cue that plays its source. Other scripts
 * reach it through the static staticscript reference. On Start it plays the in-game track only
 * when no MenuManagerNew instance is registered and a GameManager one is.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public AudioSource audio_menu, audio_btn, audio_levelSelection, audio_carSelection, audio_levelFail, audio_levelWin, audio_inGame, audio_FadeSound;
    static public SoundManager staticscript;

    private void OnEnable()
    {
        // The first enabled instance keeps the reference, and later ones leave it alone.
        if (staticscript == null)
        {
            staticscript = this;
        }
    }
    void OnDisable()
    {
        // Any instance's disable clears the shared reference, not only the instance it points to.
        if (staticscript != null)
        {
            staticscript = null;
        }
    }

    void Start()
    {
        if (MenuManagerNew.staticscript != null)
        {
        }
        else if (GameManager.staticscript != null)
        {
            InGameMusic();
        }
    }
    public void MenuMusic()
    {
        audio_menu.Play();
    }
    public void InGameMusic()
    {
        audio_inGame.Play();
    }
    public void ButtonSound()
    {
        audio_btn.Play();
    }
    public void LevelSelectionPage()
    {
        audio_levelSelection.Play();
    }
    public void CarSelectionPage()
    {
        audio_carSelection.Play();
    }
    public void LevelWin()
    {
        audio_levelWin.Play();
    }
    public void LevelFail()
    {
        audio_levelFail.Play();
    }
    public void FadeSound()
    {
        audio_FadeSound.Play();
    }
}
