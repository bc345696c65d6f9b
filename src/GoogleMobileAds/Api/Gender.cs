namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  Represents different genders used in specifying demographic information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, the default value of an unset Gender field.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
