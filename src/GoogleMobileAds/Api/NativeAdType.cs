/*
 * Native ad kinds; CustomTemplate, the only value, equals 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
