/*
 * Applies the reward for a finished ad, chosen by the string in adType. The reward is either a
 * gift of coins and gems, a resurrection after death, or doubled coins at the end of a run. Saved
 * totals live in EzDataManager and are written to PlayerPrefs after each coin or gem change.
 */
using Ez.DataManager;
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;

public class myAdsMotorScript : MonoBehaviour
{
	public GameObject Reward_Panel;
	public Text RewradsUpText;
	public Text RewardCoinsText;
	public Text RewardGemsText;
	public int CoinsToReward;
	public int GemsToReward;
	public string adType = string.Empty;
	public AudioSource AudioSource_Button;
	public AudioClip Clip;
	public myPlayMenuScript myPlayMenuScript;
	public myPlayerColliderScript myPlayerColliderScript;
	public Text FinalCoinsText;
	public GameObject Button_WatchFinalAd;

	public void AdCompleted()
	{
		// Only "Gift", "Dead" and "DoubleCoins" do anything; any other value, including the empty
		// default, gives no reward.
		switch (adType)
		{
			case "Gift":
				Reward_Panel.SetActive(true);
				RewradsUpText.text = "thank you! your rewards";
				RewardCoinsText.text = CoinsToReward.ToString();
				RewardGemsText.text = GemsToReward.ToString();
				EzDataManager.Instance.MyGlob_COINS = EzDataManager.Instance.MyGlob_COINS + CoinsToReward;
				EzDataManager.Instance.MyGlob_GEMS = EzDataManager.Instance.MyGlob_GEMS + GemsToReward;
				AudioSource_Button.PlayOneShot(Clip);
				EzDataManager.SaveAllToPlayerPrefs();
				break;
			case "Dead":
				myPlayMenuScript.PlayerResurrected();
				break;
			case "DoubleCoins":
				// Adds the run's coins once more to the saved total and shows twice the count, so
				// 150 run coins add 150 and display 300.
				EzDataManager.Instance.MyGlob_COINS = EzDataManager.Instance.MyGlob_COINS + myPlayerColliderScript.GameCoinScoreV2;
				FinalCoinsText.text = (myPlayerColliderScript.GameCoinScoreV2 * 2).ToString("#,##0");
				AudioSource_Button.PlayOneShot(Clip);
				EzDataManager.SaveAllToPlayerPrefs();
				Button_WatchFinalAd.SetActive(false);
				break;
			default:
				break;
		}
	}
}
