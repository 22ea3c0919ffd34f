using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A client-side interface for handling Mobile Ads events.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the first instance of an IMobileAdsClient.
        /// </summary>
        /// <param name="appId">Your Ad Mob appId</param>
        void Initialize(string appId);
    }
}
