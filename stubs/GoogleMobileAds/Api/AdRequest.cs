// Stand-in for the Google Mobile Ads plugin's AdRequest: an empty class, as the plugin's
// interfaces in src/ only name it and nothing calls them.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
