using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This is an internal interface to represent a banner view in the underlying SDK wrappers.
    internal interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Size and position are given only here, since no member changes them afterwards.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        /// <summary>
        /// Hiding keeps the view and Show can bring it back, while Destroy removes it.
        /// </summary>
        void HideBannerView();

        void DestroyBannerView();
    }

}
