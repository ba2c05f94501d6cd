namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the different native ad formats. Use these to specify the ad type to
    /// use when creating an <see cref="AdLoader"/>.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native custom template.
        /// </summary>
        CustomTemplate
    }
}
