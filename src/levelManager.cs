/*
 * Turns on the level object chosen in StaticVariables when enabled, then passes that same object
 * to GameManager in Start.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public static LevelManager staticscript;

    public GameObject[] mg_levelDataArray;

    public int mi_levelSelected;


    public bool mb_istestLevel;


    void OnEnable()
    {
        if (staticscript == null)
            staticscript = this;
        ActivateLevel();
    }
    void OnDisable()
    {
        if (staticscript == this)
            staticscript = null;
    }


    void ActivateLevel()
    {
        // sv_ilevelSelected starts at one, so level 1 uses index 0.
        mg_levelDataArray[StaticVariables.sv_ilevelSelected - 1].SetActive(true);
    }

    void Start()
    {
        SendLevelData();
    }

    void SendLevelData()
    {
        GameManager.staticscript.SetLevelData(mg_levelDataArray[StaticVariables.sv_ilevelSelected - 1]);
    }

}
