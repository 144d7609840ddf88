/*
 * Runs a first-launch tutorial that steps through on-screen hints and then starts gameplay through
 * GameManager. A PlayerPrefs flag under sv_ipreftutorial marks completion. When the flag is 1, the
 * tutorial is skipped and play begins after 3 s. Each TutorialStart call moves mi_step forward by
 * one and shows the matching hint. The fourth call closes the tutorial, saves the flag and starts
 * play after 1 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialHandler : MonoBehaviour
{
    bool mb_tutShow;
    public GameObject mg_tutorialPage;

    public GameObject mg_btnOk;

    public Text mtext_instructions;

    public Image mImg_finger1, mImg_finger2, mImg_finger3, mImg_finger4;
    public GameObject mg_btnD, mg_btnR, mg_btnP, mg_btnControl;
    public GameObject mg_tutorialAlpha;

    public int mi_step;

    void Start()
    {
        // Seeds the flag with 0 so that a fresh install counts as not finished.
        if (!PlayerPrefs.HasKey(StaticVariables.sv_ipreftutorial))
        {
            PlayerPrefs.SetInt(StaticVariables.sv_ipreftutorial, 0);
        }

        if (PlayerPrefs.GetInt(StaticVariables.sv_ipreftutorial) != 1)
        {
            // Reset to 0 because TutorialStart increments before the switch, so the first call
            // lands on step 1.
            mi_step = 0;
            TutorialStart();
        }
        else
        {
            StartCoroutine(GameManager.staticscript.DelayInGameStart(3f));
        }
    }

    public void TutorialStart()
    {
        // Once the flag is saved, further calls only hide the page, so a late call cannot restart
        // the steps.
        if (PlayerPrefs.GetInt(StaticVariables.sv_ipreftutorial) == 1)
        {
            RemoveTuts();
            return;
        }


        mi_step++;
        switch (mi_step)
        {
            case 1:
                mg_tutorialPage.SetActive(true);
                mImg_finger1.gameObject.SetActive(true);
                mg_tutorialAlpha.gameObject.SetActive(true);
                break;
            case 2:
                mImg_finger1.gameObject.SetActive(false);
                mImg_finger2.gameObject.SetActive(true);
                mtext_instructions.text = "Tap  and  Hold  the  Accelerator  to  move  ahead";
                break;
            case 3:
                mImg_finger2.gameObject.transform.localPosition = new Vector3(370.8f, -342f, 0f);
                mtext_instructions.text = "Tap  and  Hold  the  Brake  to  Deccelerate and Reverse";
                break;
            // Handles step 4 and any higher value. A running iTween on finger4 is destroyed before
            // finger4 is hidden.
            default:
                if (mImg_finger4.GetComponent<iTween>())
                {
                    Destroy(mImg_finger4.GetComponent<iTween>());
                }
                mImg_finger4.gameObject.SetActive(false);
                mg_tutorialPage.SetActive(false);
                EndTutorial();

                StartCoroutine(GameManager.staticscript.DelayInGameStart(1f));

                break;
        }
    }
    public void EndTutorial()
    {
        mg_tutorialPage.SetActive(false);
        PlayerPrefs.SetInt(StaticVariables.sv_ipreftutorial, 1);
        mg_tutorialAlpha.gameObject.SetActive(false);
    }
    public void RemoveTuts()
    {
        mg_tutorialPage.SetActive(false);
    }

    public void FuelInstruction()
    {
        // Reuses the tutorial page with new text and leaves it open; RemoveTuts hides it.
        mg_tutorialPage.SetActive(true);
        mtext_instructions.text = "When  your  fuel  is  low  Drive  to  the  nearest  Gas  Station.";
    }
    public void TrafficInstructions()
    {
        mg_tutorialPage.SetActive(true);
        mtext_instructions.text = "Observe  the  traffic  light,  you  will  be  penalised  for  breaking  the  law.";
    }
}
