using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps an AdMob interstitial loaded; GameGUI and SelectionBird show it through instance
/// whenever Unity Ads has no video ready.
/// </summary>
public class Adds : MonoBehaviour
{
    public static Adds instance;

    /// <summary>
    /// The AdMob ad unit of the interstitial, set where the object is made.
    /// </summary>
    public string interstitialAdUnitId;

    InterstitialAd interstitial;

    void Awake()
    {
        instance = this;
        RequestInterstitial();
    }

    /// <summary>
    /// Shows the interstitial if it has loaded, then requests the next.
    /// </summary>
    public void ShowAdmobInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        RequestInterstitial();
    }

    void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }
}
