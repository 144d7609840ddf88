using UnityEngine;

/// <summary>
/// Moves through the levels on a swipe; the shown level is the one Play starts.
/// </summary>
public class SwipeControl : MonoBehaviour
{
    public static SwipeControl Instance;
    /// <summary>The shown level, from 0.</summary>
    public int currentValue;

    [Header("Levels")]
    public int mi_levelCount = 20;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        StaticVariables.sv_iInitialLevel = currentValue + 1;
    }

    /// <summary>
    /// Called by the swipe gesture with 1 for the next level and -1 for the previous one.
    /// </summary>
    public void Swipe(int _direction)
    {
        currentValue = Mathf.Clamp(currentValue + _direction, 0, mi_levelCount - 1);
        StaticVariables.sv_iInitialLevel = currentValue + 1;
        LevelSelectionManager.staticscript.mb_userLevelSwipe = true;
        LevelSelectionManager.staticscript.MedalDisplay();
    }
}
