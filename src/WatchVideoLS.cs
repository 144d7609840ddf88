using UnityEngine;

/// <summary>
/// The watch-video button of one level: a finished video unlocks that level.
/// </summary>
public class WatchVideoLS : MonoBehaviour
{
    [Header("Level")]
    public int mi_level;

    public void EnableThisGameObject()
    {
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The level is open now, so the button hides.
    /// </summary>
    public void ClickEventListen()
    {
        gameObject.SetActive(false);
    }

    public void WatchVideo()
    {
        AdManager.instance.ShowRewardVideoWithCallback((bool result) =>
        {
            if (result)
                WatchVideoLSHandlerNew._instance.UpdateStatusOfUnlock(mi_level);
        });
    }
}
