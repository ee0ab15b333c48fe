// Stand-in for the Google Mobile Ads demo script, an ad service: it shows no ads, it logs what it would do.
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public BannerView bannerView;
    bool interstitialLoaded;

    public void RequestBanner()
    {
        bannerView = new BannerView();
        Debug.Log("Ads: banner requested");
    }

    public void RequestInterstitial()
    {
        interstitialLoaded = true;
        Debug.Log("Ads: interstitial requested");
    }

    /// <summary>Shows an interstitial only when one was requested, and uses it up.</summary>
    public void ShowInterstitial()
    {
        Debug.Log(interstitialLoaded ? "Ads: interstitial shown" : "Ads: interstitial not loaded");
        interstitialLoaded = false;
    }
}

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public void Show() => Debug.Log("Ads: banner shown");
    }
}
