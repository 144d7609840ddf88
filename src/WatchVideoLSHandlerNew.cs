/*
 * Stores level unlocks as flag characters in a PlayerPrefs string and enables or notifies the
 * matching watch-video buttons. Other code reaches the scene's component through _instance, which
 * Awake sets.
 */
using UnityEngine;

public class WatchVideoLSHandlerNew : MonoBehaviour {

    public WatchVideoLS[] WatchVideoButtons;
    public static WatchVideoLSHandlerNew _instance;
    public int LevelClicked = -1;

    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        Invoke("delayfun", 2.0f);
    }

    void delayfun()
    {
    }

    public bool SwitchMaster(int i)
    {
        // Only the odd levels 3 to 15 and level 18 give true; each is one above a level handled in
        // SwitchMasterInt.
        switch (i)
        {
            case 3:
                return true;
            case 5:
                return true;
            case 7:
                return true;
            case 9:
                return true;
		    case 11 : return true;
			case 13 : return true;
			case 15 : return true;
		    case 18 : return true;

			default:
                return false;
        }
    }

    public void SwitchMasterInt(int i) {
		Debug.Log ("____unlkocked levels__kk" + i);
		// Levels 2, 4, 6 and so on up to 14, then 17, map in order to button indices 0 through 7;
		// any other value does nothing.
		switch (i) {
		case 2 :
				WatchVideoButtons [0].EnableThisGameObject ();
			break;
		case 4 :
				WatchVideoButtons [1].EnableThisGameObject ();
			break;
		case 6 :
				WatchVideoButtons [2].EnableThisGameObject ();
			break;
		case 8 :
				WatchVideoButtons [3].EnableThisGameObject ();
			break;
		case 10 :
				WatchVideoButtons [4].EnableThisGameObject ();
			break;
		case 12 :
				WatchVideoButtons [5].EnableThisGameObject ();
			break;
		case 14 :
				WatchVideoButtons [6].EnableThisGameObject ();
			break;
		case 17 :
				WatchVideoButtons [7].EnableThisGameObject ();
			break;
		default:
			break;
        }
    }
    public void UpdateStatusOfUnlock(int val)
	{
		string unlockStatus = PlayerPrefs.GetString (StaticVariables.sv_LevelSelectionArray);

		{
			var targetChars = unlockStatus.ToCharArray ();
			// The string holds one character per level, with val counted from 1: val 3 on "0000"
			// gives "0010". val must lie between 1 and the string length.
			targetChars [val - 1] = '1';
			string resultString = "";

			for (int i = 0; i < targetChars.Length; i++) {
				resultString += targetChars [i];
			}
            PlayerPrefs.SetString(StaticVariables.sv_LevelSelectionArray, resultString);
            PlayerPrefs.Save();

			// The same val-1 index picks the button, and Unity's bool test on an object skips a
			// slot that is unassigned or destroyed.
			if (WatchVideoButtons [val - 1]) {
				WatchVideoButtons [val - 1].ClickEventListen ();
			}
		}
	}
}
