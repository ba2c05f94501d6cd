namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the different options for targeting based on gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Represents an unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represents a male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Represents a female gender.
        /// </summary>
        Female
    }
}
