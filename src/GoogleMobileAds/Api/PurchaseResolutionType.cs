namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the action determined when processing an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Processing the purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase was processed successfully, and the inventory can be provided to the user.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase did not correspond to a valid inventory item.
        /// </summary>
        InvalidProduct
    }
}
