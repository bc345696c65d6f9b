namespace GoogleMobileAds.Api
{
    /// Format type for a Native ad.
    public enum NativeAdType
    {
        /// A template-based ad with assets defined by the partner customer.
        CustomTemplate
    }
}
