namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// The gender of the user.
    /// <seealso cref="AdRequest.Builder"/>
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown Gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// A male gender.
        /// </summary>
        Male,

        /// <summary>
        /// A female gender.
        /// </summary>
        Female
    }
}
