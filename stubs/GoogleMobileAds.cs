// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad network is reachable here,
// so an interstitial loads at once when it has an ad unit id, and is used up once shown.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => loaded = !string.IsNullOrEmpty(adUnitId);

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine(loaded ? "AdMob: interstitial " + adUnitId + " shown" : "AdMob: the interstitial is not ready");
            loaded = false;
        }
    }
}
