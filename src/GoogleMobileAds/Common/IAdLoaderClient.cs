using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform backend for loading custom native template ads. LoadAd returns nothing, so results
    /// arrive only through these two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Raised when the CustomNativeTemplate Ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// Raised when a CustomNativeTemplate ad is received.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// Loads an ad.
        void LoadAd(AdRequest request);
    }
}
