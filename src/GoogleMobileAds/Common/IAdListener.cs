/*
 * Declares hooks an implementer raises for each ad lifecycle event, with a load failure carrying a
 * message.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}
