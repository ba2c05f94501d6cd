using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-specific banner backend. LoadAd returns nothing, so its outcome is known only
    /// through OnAdLoaded or OnAdFailedToLoad. Show, hide and destroy act on the view made by
    /// CreateBannerView.
    /// </summary>
    internal interface IBannerClient
    {
        // Raised when a ad is received.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad request failed.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised before an Ad is being shown as a result of another action.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the Ad Flow has finished and the user is returning to the application.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad is causing the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads a Banner Ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
