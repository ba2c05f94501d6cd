namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for the verification and processing of default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Gets the Android public key. To be set by the publisher.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes the default in-app purchase.
        /// Expected to call <see cref="IInAppPurchaseResult.FinishPurchase"/>.
        /// </summary>
        /// <param name="result">The result of an in-app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the SKU is a valid in-app purchase. Expected to return whether the 
        /// product guid from the add is in the list of valid product ids.
        /// </summary>
        /// <returns><c>true</c> if the SKU is a valid purchase, <c>false</c> otherwise.</returns>
        /// <param name="sku">The SKU.</param>
        bool IsValidPurchase(string sku);
    }

    /// <summary>
    /// Interface for the results of a default in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The product guid passed to the in-app purchase constructor.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Confirms that the purchase has been completed.
        /// </summary>
        void FinishPurchase();
    }
}
