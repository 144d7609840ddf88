/*
 * Reads the selected gear from a Unity toggle group two seconds after start and passes it to a
 * callback. The first active toggle's name is parsed as the gear number, and gear 1 also asks
 * PlayerManager for a park check.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearTogglesUI : MonoBehaviour
{
    public static GearTogglesUI Instance;
    public ToggleGroup GearToggles;
    public int Gearval;
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        Invoke("Call_after_Delay", 2f);
    }

    void Call_after_Delay()
    {
        GetActiveToggle(GearToggles);
    }

    public void GetActiveToggle(ToggleGroup group)
    {
        foreach (Toggle t in group.ActiveToggles())
        {
            // A name that is not a number sets Gearval to 0. gearCall must have been registered
            // through ReferenceToGear before this runs.
            int.TryParse(t.name, out Gearval);
            if (Gearval == 1)
            {
                if (PlayerManager.staticscript != null)
                {
                    PlayerManager.staticscript.ParkCheck();
                }
            }
            gearCall();
            break;
        }
    }


    GearReference gearCall;

    public void ReferenceToGear(GearReference callBack)
    {
        gearCall = callBack;
    }


    public delegate void GearReference();


}
