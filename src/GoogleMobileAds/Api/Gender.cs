namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a genders which may be set in the extra parameters of a AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value, so it is the default for an unset Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
