using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This is an internal interface to represent an AdLoader in the underlying SDK wrappers.
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Results come back through the events above, not as a return value.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
