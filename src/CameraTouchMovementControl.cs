using UnityEngine;

/// <summary>
/// Turns the camera around the car once a level has ended.
/// </summary>
public class CameraTouchMovementControl : MonoBehaviour
{
    public static CameraTouchMovementControl Instance;
    public bool LevelFailRoateCam;

    [Header("Turn")]
    public float mf_turnSpeed = 20f;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (LevelFailRoateCam)
            transform.Rotate(0f, mf_turnSpeed * Time.deltaTime, 0f);
    }
}
