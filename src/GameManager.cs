using UnityEngine;
using System.Collections;

/// <summary>
/// Counts the play time of a level and fails it once the level's last timer has passed.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager staticscript;

    [Header("Play time")]
    public float mf_playTime;

    LevelData script_levelData;

    void Awake()
    {
        StaticVariables.enum_GameState = e_GameState.PreGame;
    }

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

    public void SetLevelData(GameObject _level)
    {
        script_levelData = _level.GetComponent<LevelData>();
    }

    public IEnumerator DelayInGameStart(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        StaticVariables.enum_GameState = e_GameState.Gameplay;
    }

    void Update()
    {
        if (StaticVariables.enum_GameState != e_GameState.Gameplay)
            return;

        mf_playTime += Time.deltaTime;
        float[] timers = script_levelData.mf_timer;
        if (mf_playTime > timers[timers.Length - 1])
            UIHandler.staticscript.LevelFailUI();
    }

    /// <summary>
    /// 3 stars within the first timer, 2 within the second, else 1.
    /// </summary>
    public int Stars()
    {
        if (mf_playTime <= script_levelData.mf_timer[0])
            return 3;
        if (mf_playTime <= script_levelData.mf_timer[1])
            return 2;
        return 1;
    }
}
