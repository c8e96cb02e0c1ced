/*
 * Shows the gift button only when a rewarded video ad is loaded, rechecking every two seconds
 * until one is. A click marks the ad type as Gift and shows the ad, or in the Windows editor calls
 * AdCompleted directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ez.Ads;

public class myVideoGiftScript : MonoBehaviour {

    public Image GiftGO;

    public Button GiftButtGO;

    public myAdsMotorScript myAdsMotorScript;

    private void Start() {
        if (EzAds.Instance.RewardedVideoAdIsLoaded()) {
            GiftGO.color = new Color(1f, 1f, 1f, 1f);
            GiftButtGO.interactable = true;
        }
        else {
            // Alpha 0 hides the gift image while the button is disabled.
            GiftGO.color = new Color(1f, 1f, 1f, 0f);
            GiftButtGO.interactable = false;
            StartCoroutine(Wait());
        }
    }

    public void OnClick() {
        // The type is set first so that it is already in place when AdCompleted runs in the editor
        // branch.
        myAdsMotorScript.adType = "Gift";

        if (Application.platform == RuntimePlatform.WindowsEditor) {
            myAdsMotorScript.AdCompleted();
        }
        else {
            EzAds.Instance.RewardedVideoAdShow();
        }
    }

    public IEnumerator Wait() {
        yield return new WaitForSeconds(2f);
        // Calling Start again repeats the check; polling ends once an ad is loaded, because only
        // the else branch schedules Wait.
        Start();
    }
}
