// Stand-ins for the two ad services, Unity Ads (UnityEngine.Advertisements) and Google Mobile Ads
// (GoogleMobileAds.Api, GoogleMobileAds.Common). No ad is fetched or shown: each call is logged
// and answered as described below. Plain own code, not the SDKs'.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>What the next rewarded ad reports: Finished unless a test sets another.</summary>
        public static ShowResult result = ShowResult.Finished;

        public static bool IsReady(string placementId) => true;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("rewarded ad " + placementId + ": " + result);
            options.resultCallback(result);
        }
    }
}

namespace GoogleMobileAds.Common
{
    public static class AdLog
    {
        public static void Write(string line) => Debug.Log("interstitial ad " + line);
    }
}

namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    /// <summary>Loaded after LoadAd; Show logs that it is shown and uses the load up.</summary>
    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            AdLog.Write(adUnitId + " loaded");
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            loaded = false;
            AdLog.Write(adUnitId + " shown");
        }
    }
}
