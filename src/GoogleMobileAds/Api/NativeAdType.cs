/*
 * Declares the native ad kinds, with CustomTemplate as the sole value.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public enum NativeAdType
    {
        CustomTemplate
    }
}
