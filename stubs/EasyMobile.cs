// Stand-in for the EasyMobile plug-in's sign-in, billing and rating services, plain: game services
// keep each board's best score for the local player; the store lists the scene's products, owns
// nothing and answers every purchase unpaid; a rating request is only announced.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace EasyMobile
{
    public static class GameServices
    {
        static bool initialized;
        static readonly Dictionary<string, long> best = new Dictionary<string, long>();

        class Score : IScore
        {
            public string userID => Social.localUser.id;
            public long value { get; set; }
            public int rank { get; set; }
        }

        public static bool IsInitialized() => initialized;

        public static void Init() => initialized = Social.user.authenticated = true;

        public static void ReportScore(long score, string leaderboardName, Action<bool> callback)
        {
            // The callback is never called in this stub, unlike EasyMobile, which reports through
            // it whether the score was sent.
            if (initialized && (!best.TryGetValue(leaderboardName, out var b) || score > b)) best[leaderboardName] = score;
        }

        public static void ShowLeaderboardUI(string leaderboardName)
        {
            Console.WriteLine("leaderboard " + leaderboardName + ":");
            if (best.TryGetValue(leaderboardName, out var b)) Console.WriteLine("1. " + Social.localUser.userName + " " + b);
        }

        public static void LoadLocalUserScore(string leaderboardName, Action<string, IScore> callback)
        {
            bool has = best.TryGetValue(leaderboardName, out var b);
            callback(leaderboardName, new Score { value = b, rank = has ? 1 : 0 });
        }

        internal static void Reset()
        {
            initialized = Social.user.authenticated = false;
            best.Clear();
        }
    }

    public class IAPProduct
    {
        public string Name;
        public string Price;
    }

    public class ProductLocalizedData
    {
        public string localizedPriceString;
    }

    public static class InAppPurchasing
    {
        // The store's products, as the scene lists them.
        public static IAPProduct[] Products = new IAPProduct[0];
        public static event Action<IAPProduct> PurchaseCompleted, PurchaseFailed;
        public static event Action RestoreCompleted, RestoreFailed;

        static IAPProduct Find(string name) => Products.FirstOrDefault(p => p.Name == name) ?? new IAPProduct { Name = name };

        public static bool IsInitialized() => true;
        public static ProductLocalizedData GetProductLocalizedData(string productName) => new ProductLocalizedData { localizedPriceString = Find(productName).Price };
        public static bool IsProductOwned(string productName) => false;

        public static void Purchase(string productName)
        {
            Console.WriteLine("purchase " + productName + " refused: not paid");
            PurchaseFailed?.Invoke(Find(productName));
        }

        public static void RestorePurchases()
        {
            Console.WriteLine("purchases restored: none");
            RestoreCompleted?.Invoke();
        }

        // For tests only: the store's answer that a purchase was paid.
        internal static void CompletePurchase(string productName) => PurchaseCompleted?.Invoke(Find(productName));
    }

    public static class StoreReview
    {
        public static bool CanRequestRating() => true;
        public static void RequestRating() => Console.WriteLine("rating requested");
    }
}
