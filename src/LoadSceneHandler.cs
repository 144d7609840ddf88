using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading scene: loads the scene that was chosen before it.
/// </summary>
public class LoadSceneHandler : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene(StaticVariables.sv_sLoadScene);
    }
}
