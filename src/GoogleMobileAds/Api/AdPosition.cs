namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the publisher's choice of screen position for a
    /// <see cref="BannerView"/> object.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Places the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Places the ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Places the ad at the top-left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Places the ad at the top-right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Places the ad at the bottom-left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Places the ad at the bottom-right corner of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// Places the ad at the center of the screen.
        /// </summary>
        Center
    }
}
