/*
 * Drives the buy-or-play button of a priced character. OnEnable reads the ownership flag named by
 * MyGlobForThisCharacter and shows either a white "play" label or the price in gold. When owned,
 * OnClickBuy selects the character. Otherwise it deducts ThisCharPrice from the saved coins if
 * they suffice, marks the character owned, saves, and refreshes the label; if not, it plays the
 * no-money feedback.
 */
using UnityEngine;
using Ez.DataManager;
using UnityEngine.UI;

public class myCharactersScript : MonoBehaviour
{
    public string MyGlobForThisCharacter = string.Empty;
    public bool IsOwned;

    public Text ThisCharButtonText;
    public Text CoinsText;
    public int ThisCharPrice;
    public string MyPlayerIsName = string.Empty;

    public AudioSource AudioSourceGO;
    public AudioClip AudioClipCashGO;
    public AudioClip AudioClipWrong;

    public myStoreScript myStoreScript;
    public myPlayMenuScript myPlayMenuScript;

    public Animator Animator_CurrencyHolder;
    public GameObject InfoPanel;
    public Text InfoText; 

    void OnEnable()
    {
        EzDataManager.GetBoolByName(MyGlobForThisCharacter, out IsOwned);
        if (IsOwned == true)
        {
            ThisCharButtonText.text = "play";
            ((Graphic)ThisCharButtonText).color = new Color(1f, 1f, 1f);
        }
        else
        {
            // The "#,##0" format adds group separators and no decimals, so 12500 shows as 12,500
            // in an English culture.
            ThisCharButtonText.text = ThisCharPrice.ToString("#,##0");
            ((Graphic)ThisCharButtonText).color = new Color(1f, 0.82f, 0f);
        }
    }

    public void OnClickBuy()
    {
        // Ownership is read again on each click instead of relying on the value cached by
        // OnEnable.
        EzDataManager.GetBoolByName(MyGlobForThisCharacter, out IsOwned);
        if (IsOwned == true)
        {
            EzDataManager.Instance.MyGlob_MY_PLAYER_IS = MyPlayerIsName;
            myPlayMenuScript.OnInit();
        }
        else
        {
            // Coins equal to the price are enough, leaving 0.
            if (EzDataManager.Instance.MyGlob_COINS >= ThisCharPrice)
            {
                EzDataManager.Instance.MyGlob_COINS = EzDataManager.Instance.MyGlob_COINS - ThisCharPrice;
                CoinsText.text = EzDataManager.Instance.MyGlob_COINS.ToString("#,##0");
                AudioSourceGO.PlayOneShot(AudioClipCashGO);
                EzDataManager.SetBoolByName(MyGlobForThisCharacter, true);
                EzDataManager.SaveAllToPlayerPrefs();
                // Calling OnEnable directly re-reads the new flag, so the label switches to "play"
                // at once.
                OnEnable();
            }
            else
            {
                Animator_CurrencyHolder.Play("NoMoneyPunch", 0);
                AudioSourceGO.PlayOneShot(AudioClipWrong);
                InfoPanel.SetActive(true);
                InfoText.text = "you can get more coins in the store!!!";
            }
        }
    }
}
