/*
 * Handles a free character's button. The label is always a white "play", and a click stores
 * MyPlayerNameToSet as the selected player before calling myPlayMenuScript.OnInit.
 */
using UnityEngine;
using Ez.DataManager;
using UnityEngine.UI;


public class myCharactersFreeScript : MonoBehaviour
{
    public Text CharPlayText;
    public myPlayMenuScript myPlayMenuScript;
    public string MyPlayerNameToSet = string.Empty;

    void OnEnable()
    {
        CharPlayText.text = "play";
        ((Graphic)CharPlayText).color = new Color(1f, 1f, 1f);
    }

    public void OnClickBuyFree()
    {
        EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerNameToSet;
        myPlayMenuScript.OnInit();
    }
}
