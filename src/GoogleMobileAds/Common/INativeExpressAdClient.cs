using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform backend for native express ads, with the same events and call pattern as the banner
    /// client. LoadAd reports only through OnAdLoaded or OnAdFailedToLoad, and show, hide and
    /// destroy act on the view made by CreateNativeExpressAdView.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Raised when a Native Express ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when a Native Express ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised before a Native Express Ad is being shown as a result of another action.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the Ad Flow has finished and the user is returning to the application.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is causing the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a Native Express view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a Native Express Ad.
        void LoadAd(AdRequest request);

        // Shows the Native Express view on the screen.
        void ShowNativeExpressAdView();

        // Hides the Native Express view from the screen.
        void HideNativeExpressAdView();

        // Destroy the Native Express view.
        void DestroyNativeExpressAdView();
    }
}
