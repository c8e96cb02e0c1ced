// Stand-in for the ad service plug-in (Ez.Ads), plain: a rewarded video is always loaded and plays
// to its end at once; an interstitial is only announced.
using System;
using UnityEngine;

namespace Ez.Ads
{
    public class EzAds : MonoBehaviour
    {
        public static EzAds Instance { get; private set; }
        public event Action RewardedVideoAdCompleted;
        internal bool rewardedVideoLoaded = true;

        void Awake() => Instance = this;

        public bool RewardedVideoAdIsLoaded() => rewardedVideoLoaded;

        public void RewardedVideoAdShow()
        {
            Console.WriteLine("rewarded video ad shown");
            RewardedVideoAdCompleted?.Invoke();
        }

        public void InterstitialAdShow() => Console.WriteLine("interstitial ad shown");
    }
}
