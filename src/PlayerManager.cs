using UnityEngine;

/// <summary>
/// The car: keeps the gear chosen on the gear toggles and checks the parking when P is chosen.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    public static PlayerManager staticscript;

    [Header("Car")]
    public int mi_gear;
    public bool mb_inParkingArea;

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
        GearTogglesUI.Instance.ReferenceToGear(GearChanged);
    }

    void GearChanged()
    {
        mi_gear = GearTogglesUI.Instance.Gearval;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Parking"))
            mb_inParkingArea = true;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Parking"))
            mb_inParkingArea = false;
    }

    /// <summary>
    /// Inside the parking area the level is won and its stars saved; outside, a warning shows.
    /// </summary>
    public void ParkCheck()
    {
        if (StaticVariables.enum_GameState != e_GameState.Gameplay)
            return;

        if (!mb_inParkingArea)
        {
            UIHandler.staticscript.ParkBetterMessageIn("Park  the  car  inside  the  parking  area");
            return;
        }
        int stars = GameManager.staticscript.Stars();
        PlayerPrefs.SetInt(StaticVariables._levelStarsData + StaticVariables.sv_ilevelSelected, stars);
        UIHandler.staticscript.LevelCompleteUI(stars, GameManager.staticscript.mf_playTime);
    }

    public void StopCar()
    {
        StaticVariables.enum_GameState = e_GameState.GameOver;
    }
}
