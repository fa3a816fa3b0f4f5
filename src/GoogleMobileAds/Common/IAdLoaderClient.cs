using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        // Called when an ad fails to load.
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Called when a custom native template ad has loaded.
        event System.EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        /// <summary>
        /// Results arrive only through the events, so subscribe to them before calling LoadAd.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
