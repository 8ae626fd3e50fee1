/*
 * Enumerations used by the ad API: seven screen anchor positions, a gender value, and a single
 * native ad kind.
 */
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female,
    }

    public enum NativeAdType
    {
        CustomTemplate,
    }
}
