/*
 * Handles a character that is unlocked only by store purchases. The Im flags say which character
 * this is, and they are checked in the order Zombie, Biker, Cera. The matching purchase flags on
 * myStoreScript choose between a white "play" label and a gold "visit our store" label.
 * OnClickBuyStore repeats the same tests and, when one passes, stores MyPlayerNameToSet as the
 * selected player and calls myPlayMenuScript.OnInit.
 */
using Ez.DataManager;
using UnityEngine;
using UnityEngine.UI;

public class myCharactersStoreScript : MonoBehaviour
{
    public bool ImZombie;
    public bool ImBiker;
    public bool ImCera;
    public myStoreScript myStoreScript;
    public myPlayMenuScript myPlayMenuScript;
    public Text CharPlayButtonText;
    public string MyPlayerNameToSet = string.Empty;

    void OnEnable()
    {
        // Only the first Im flag that is set counts. With none set, the label keeps whatever text
        // and colour it already had.
        if (ImZombie == true)
        {
            // The zombie character is unlocked by either CompraAdsRemoverBool or
            // CompraZombieGoatBool.
            if (myStoreScript.CompraAdsRemoverBool == true)
            {
                CharPlayButtonText.text = "play";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 1f, 1f);
            }
            else if (myStoreScript.CompraZombieGoatBool == true)
            {
                CharPlayButtonText.text = "play";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 1f, 1f);
            }
            else
            {
                CharPlayButtonText.text = "visit our store";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 0.82f, 0f);
            }
        }
        else if (ImBiker == true)
        {
            if (myStoreScript.CompraBikerBool == true)
            {
                CharPlayButtonText.text = "play";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 1f, 1f);
            }
            else
            {
                CharPlayButtonText.text = "visit our store";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 0.82f, 0f);
            }
        }
        else if (ImCera == true)
        {
            if (myStoreScript.CompraCeratosaurusBool == true)
            {
                CharPlayButtonText.text = "play";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 1f, 1f);
            }
            else
            {
                CharPlayButtonText.text = "visit our store";
                ((Graphic)CharPlayButtonText).color = new Color(1f, 0.82f, 0f);
            }
        }
    }

    public void OnClickBuyStore()
    {
        // When the needed purchase flag is false, or no Im flag is set, this method changes
        // nothing.
        if (ImZombie == true)
        {
            if (myStoreScript.CompraAdsRemoverBool == true)
            {
                EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerNameToSet;
                myPlayMenuScript.OnInit();
            }
            else if (myStoreScript.CompraZombieGoatBool == true)
            {
                EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerNameToSet;
                myPlayMenuScript.OnInit();
            }
        }
        else if (ImBiker == true)
        {
            if (myStoreScript.CompraBikerBool == true)
            {
                EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerNameToSet;
                myPlayMenuScript.OnInit();
            }
        }
        else if (ImCera == true)
        {
            if (myStoreScript.CompraCeratosaurusBool == true)
            {
                EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerNameToSet;
                myPlayMenuScript.OnInit();
            }
        }
    }
}
