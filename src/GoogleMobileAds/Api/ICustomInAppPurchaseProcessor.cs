namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for the verification and processing of custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the custom in-app purchase. Expected to call
        /// <see cref="ICustomInAppPurchase.RecordResolution" /> with the outcome.
        /// </summary>
        /// <param name="purchase">The purchase to verify.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
