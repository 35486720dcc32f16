namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The Gender enum.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Indicates that the user's gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Indicates that the user's gender is male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Indicates that the user's gender is female.
        /// </summary>
        Female = 2
    }
}
