using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class IA : MonoBehaviour
{
    public InterstitialAd interstitial;
    public bool OneAd;
    void Start()
    {
        RequestInterstitialAds();
    }
    public void showInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            gamemanager.DeathCounter = 0;
        }
    }
    public void RequestInterstitialAds()
    {
        #if UNITY_ANDROID
                string _adUnitId = "ca-app-pub-3940256099942544/1033173712";
        #elif UNITY_IPHONE
                string _adUnitId = "ca-app-pub-3940256099942544/4411468910";
        #else
                string _adUnitId = "unexpected_platform";
        #endif

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(_adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }
}
