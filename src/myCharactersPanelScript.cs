/*
 * Runs a character carousel. At start every entry of ArrayCharacters is hidden, then the entry
 * matching the saved player name is shown. The right and left buttons step Counter with
 * wraparound, hiding the current entry and sliding the next one in from XPosDer or XPosIzq to x 0
 * with LeanTween. Counter is the only record of which entry is visible, and SetActive, OnClickDer
 * and OnClickIzq all depend on it. The wrap bounds are fixed at 0 and 27, so the array needs at
 * least 28 entries, ordered to match the name switch.
 */
using UnityEngine;
using Ez.DataManager;


public class myCharactersPanelScript : MonoBehaviour
{
    public GameObject[] ArrayCharacters;
    public int Counter;
    public GameObject GO;
    public float XPosDer;
    public float XPosIzq;
    public float TravelTime;

    void Start()
    {
        // Hiding everything first leaves only the selected entry visible after the switch.
        foreach (GameObject ob in ArrayCharacters)
        {
            ob.SetActive(false);
        }

        var GlobMyPlayerIs = EzDataManager.Instance.MyGlob_MY_PLAYER_IS;
        // Each stored name maps to a fixed index, and an empty name falls back to index 0. A name
        // not listed leaves every character hidden and Counter at its inspector value.
        switch (GlobMyPlayerIs)
        {
            case "ConFarmy":
                Counter = 0;
                SetActive();
                break;
            case "ConJunior":
                Counter = 1;
                SetActive();
                break;
            case "ConBeetal":
                Counter = 2;
                SetActive();
                break;
            case "ConClimber":
                Counter = 3;
                SetActive();
                break;
            case "ConBubba":
                Counter = 4;
                SetActive();
                break;
            case "ConLili":
                Counter = 5;
                SetActive();
                break;
            case "ConShadow":
                Counter = 6;
                SetActive();
                break;
            case "ConPrince":
                Counter = 7;
                SetActive();
                break;
            case "ConTank":
                Counter = 8;
                SetActive();
                break;
            case "ConZombie":
                Counter = 9;
                SetActive();
                break;

            case "ConAlan":
                Counter = 10;
                SetActive();
                break;
            case "ConEllie":
                Counter = 11;
                SetActive();
                break;
            case "ConIan":
                Counter = 12;
                SetActive();
                break;
            case "ConSarah":
                Counter = 13;
                SetActive();
                break;
            case "ConAlan3":
                Counter = 14;
                SetActive();
                break;
            case "ConBilly":
                Counter = 15;
                SetActive();
                break;
            case "ConOwen":
                Counter = 16;
                SetActive();
                break;
            case "ConClaire":
                Counter = 17;
                SetActive();
                break;
            case "ConDennis":
                Counter = 18;
                SetActive();
                break;
            case "ConBiker":
                Counter = 19;
                SetActive();
                break;
            case "ConCompi":
                Counter = 20;
                SetActive();
                break;
            case "ConGalli":
                Counter = 21;
                SetActive();
                break;
            case "ConOvi":
                Counter = 22;
                SetActive();
                break;
            case "ConDilo":
                Counter = 23;
                SetActive();
                break;
            case "ConPachy":
                Counter = 24;
                SetActive();
                break;
            case "ConVelo":
                Counter = 25;
                SetActive();
                break;
            case "ConVelo3":
                Counter = 26;
                SetActive();
                break;
            case "ConCera":
                Counter = 27;
                SetActive();
                break;
            case "":
                Counter = 0;
                SetActive();
                break;
        }
    }
    
    public void SetActive()
    {
        // Shows the entry at Counter without hiding any other, so callers must hide the previous
        // one first.
        ArrayCharacters[Counter].SetActive(true);
    }

    public void OnClickDer()
    {
        // Stepping right from the last index wraps to 0: entry 27 is hidden, and entry 0 is placed
        // at XPosDer and tweened to x 0.
        if (Counter >= 27)
        {
            ArrayCharacters[27].SetActive(false);
            GO = ArrayCharacters[0];
            // The y position is kept and z becomes 0, because the two-argument Vector3 constructor
            // sets z to 0.
            GO.transform.position = new Vector3(XPosDer, GO.transform.position.y);
            GO.SetActive(true);
            LeanTween.moveX(GO, 0f, TravelTime);
            Counter = 0;
        }
        else
        {
            // The old entry disappears at once; only the incoming one is animated.
            ArrayCharacters[Counter].SetActive(false);
            // For example, from Counter 5, entry 5 is hidden and entry 6 slides in from XPosDer.
            Counter = Counter + 1;
            GO = ArrayCharacters[Counter];
            GO.transform.position = new Vector3(XPosDer, GO.transform.position.y);
            GO.SetActive(true);
            LeanTween.moveX(GO, 0f, TravelTime);
        }
    }

    public void OnClickIzq()
    {
        // Stepping left from 0 wraps to 27, mirroring OnClickDer but starting from XPosIzq.
        if (Counter <= 0)
        {
            ArrayCharacters[0].SetActive(false);
            GO = ArrayCharacters[27];
            GO.transform.position = new Vector3(XPosIzq, GO.transform.position.y);
            GO.SetActive(true);
            LeanTween.moveX(GO, 0f, TravelTime);
            Counter = 27;
        }
        else
        {
            ArrayCharacters[Counter].SetActive(false);
            // For example, from Counter 1, entry 1 is hidden and entry 0 slides in from XPosIzq.
            Counter = Counter - 1;
            GO = ArrayCharacters[Counter];
            GO.transform.position = new Vector3(XPosIzq, GO.transform.position.y);
            GO.SetActive(true);
            LeanTween.moveX(GO, 0f, TravelTime);
        }
    }
}
