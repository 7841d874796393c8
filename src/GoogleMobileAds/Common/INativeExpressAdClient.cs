/*
 * Lets shared code drive a native express ad view. Callers create it with a unit ID, size and
 * position, load it with a request, and then show, hide or destroy it. It raises events for load,
 * failure, open, close and leaving the app.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This is an internal interface to represent an NativeExpressAd in the underlying SDK wrappers.
    internal interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
