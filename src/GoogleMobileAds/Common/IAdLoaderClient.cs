using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A client-side interface for handling AdLoader events.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when an ad loader fails to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when a custom native template ad is loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an AdLoader with the specified request.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
