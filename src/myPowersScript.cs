/*
 * Runs an upgrade shop for four powers. Start reads each saved level and uses it as one index into
 * three shared arrays to show a sprite, description and price, hiding the buy button once the
 * level is above 4. Each click handler records the price for its power's current level and a
 * PowerID. UpgradePower then spends the coins, raises that saved level by one, saves, and calls
 * Start again to redraw all four rows; without enough coins it shows the no-money feedback
 * instead.
 */
using UnityEngine;
using Ez.DataManager;
using UnityEngine.UI;

public class myPowersScript : MonoBehaviour
{ 
    /// <summary>
    /// Start indexes sprites and descriptions with levels up to 5 and prices only up to 4, so these
    /// arrays need at least six, six and five entries.
    /// </summary>
    public Sprite[] ArrayLevelSprites;
    public string[] ArrayLevelDescription;
    public int[] ArrayLevelPrice;

    public int PowerLevelHead;
    public int PowerLevelShield;
    public int PowerLevelBoost;
    public int PowerLevelCM;

    public GameObject ButtonHeadGO;
    public GameObject ButtonShieldGO;
    public GameObject ButtonBoostGO;
    public GameObject ButtonCoinGO;

    public Image SpriteHeadGO;
    public Image SpriteShieldGO;
    public Image SpriteBoostGO;
    public Image SpriteCoinMGO;

    public Text DescHeadGO;
    public Text DescShieldGO;
    public Text DescBoostGO;
    public Text DescCoinMGO;

    public Text PriceHeadGO;
    public Text PriceShieldGO;
    public Text PriceBoostGO;
    public Text PriceCoinMGO;

    public Text MenuCoinsText;
    public int CoinsInt;
    public int PriceToPayInt;
    public int CoinsResultInt;

    public AudioSource AudioSGO;
    public AudioClip AudioClip;

    public Animator Animator_CurrencyHolder;
    public AudioSource AudioSource_wrong;
    public AudioClip AudioClip_wrong;
    public GameObject InfoPanel;
    public Text InfoText;
    public string PowerID = string.Empty;

    void Start ()
    {
        PowerLevelHead = EzDataManager.Instance.MyGlob_POWER_HEADSTART;
        SpriteHeadGO.sprite = ArrayLevelSprites[PowerLevelHead];
        DescHeadGO.text = ArrayLevelDescription[PowerLevelHead];
        // Level 5 is the top: the button is hidden and no price is read. For example, at level 4
        // the button shows ArrayLevelPrice[4], and buying it makes the next Start hide the button.
        if (PowerLevelHead > 4)
        {
            ButtonHeadGO.SetActive(false);
        }
        else
        {
            PriceHeadGO.text = ArrayLevelPrice[PowerLevelHead].ToString();
        }

        PowerLevelShield = EzDataManager.Instance.MyGlob_POWER_SHIELD;
        SpriteShieldGO.sprite = ArrayLevelSprites[PowerLevelShield];
        DescShieldGO.text = ArrayLevelDescription[PowerLevelShield];
        if (PowerLevelShield > 4)
        {
            ButtonShieldGO.SetActive(false);
        }
        else
        {
            PriceShieldGO.text = ArrayLevelPrice[PowerLevelShield].ToString();
        }

        PowerLevelBoost = EzDataManager.Instance.MyGlob_POWER_BOOST;
        SpriteBoostGO.sprite = ArrayLevelSprites[PowerLevelBoost];
        DescBoostGO.text = ArrayLevelDescription[PowerLevelBoost];
        if (PowerLevelBoost > 4)
        {
            ButtonBoostGO.SetActive(false);
        }
        else
        {
            PriceBoostGO.text = ArrayLevelPrice[PowerLevelBoost].ToString();
        }

        PowerLevelCM = EzDataManager.Instance.MyGlob_POWER_COINMAGNET;
        SpriteCoinMGO.sprite = ArrayLevelSprites[PowerLevelCM];
        DescCoinMGO.text = ArrayLevelDescription[PowerLevelCM];
        if (PowerLevelCM > 4)
        {
            ButtonCoinGO.SetActive(false);
        }
        else
        {
            PriceCoinMGO.text = ArrayLevelPrice[PowerLevelCM].ToString();
        }
    }

    public void OnClickHead()
    {
        // The price comes from the cached level, which Start refreshes after every purchase.
        PriceToPayInt = ArrayLevelPrice[PowerLevelHead];
        PowerID = "head";
        UpgradePower();
    }

    public void OnClickShield()
    {
        PriceToPayInt = ArrayLevelPrice[PowerLevelShield];
        PowerID = "shield";
        UpgradePower();
    }

    public void OnClickBoost()
    {
        PriceToPayInt = ArrayLevelPrice[PowerLevelBoost];
        PowerID = "boost";
        UpgradePower();
    }

    public void OnClickCM()
    {
        PriceToPayInt = ArrayLevelPrice[PowerLevelCM];
        PowerID = "coinm";
        UpgradePower();
    }

    public void UpgradePower()
    {
        CoinsInt = EzDataManager.Instance.MyGlob_COINS;
        // Coins equal to the price are enough, leaving 0.
        if (CoinsInt >= PriceToPayInt)
        {
            CoinsResultInt = CoinsInt - PriceToPayInt;
            EzDataManager.Instance.MyGlob_COINS = CoinsResultInt;
            // The total is shown without group separators, e.g. 12500 rather than 12,500.
            MenuCoinsText.text = CoinsResultInt.ToString();
            AudioSGO.PlayOneShot(AudioClip);

            // PowerID picks which saved level rises; the default branch changes no level and runs
            // no save or redraw.
            switch (PowerID)
            {
                case "head":
                    EzDataManager.Instance.MyGlob_POWER_HEADSTART = EzDataManager.Instance.MyGlob_POWER_HEADSTART + 1;
                    // The save runs after both the coin and the level changes.
                    EzDataManager.SaveAllToPlayerPrefs();
                    // Rerunning Start redraws every row from the new saved levels.
                    Start();
                    break;
                case "shield":
                    EzDataManager.Instance.MyGlob_POWER_SHIELD = EzDataManager.Instance.MyGlob_POWER_SHIELD + 1;
                    EzDataManager.SaveAllToPlayerPrefs();
                    Start();
                    break;
                case "boost":
                    EzDataManager.Instance.MyGlob_POWER_BOOST = EzDataManager.Instance.MyGlob_POWER_BOOST + 1;
                    EzDataManager.SaveAllToPlayerPrefs();
                    Start();
                    break;
                case "coinm":
                    EzDataManager.Instance.MyGlob_POWER_COINMAGNET = EzDataManager.Instance.MyGlob_POWER_COINMAGNET + 1;
                    EzDataManager.SaveAllToPlayerPrefs();
                    Start();
                    break;
                default:
                    break;
            }
        }
        else
        {
            Animator_CurrencyHolder.Play("NoMoneyPunch", 0);
            AudioSource_wrong.PlayOneShot(AudioClip_wrong);
            InfoPanel.SetActive(true);
            InfoText.text = "you can get more coins in the store!!!";
        }
    }
}
