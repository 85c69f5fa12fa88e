using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position on the screen where the banner view is displayed. These values are used when
    /// requesting the SDK to create a banner view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom are anchors relative to the screen edges, not pixel offsets.
        /// </summary>
        Top,
        Bottom
    }
}
