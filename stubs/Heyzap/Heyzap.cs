// Stand-in for the Heyzap ads SDK: no ads are shown; each call writes one line to standard output.
using System;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 1;

    public static void start(string publisherId, int flags)
    {
        Console.WriteLine("ad: start " + publisherId);
    }
}

public static class HZInterstitialAd
{
    public static void show(string tag)
    {
        Console.WriteLine("ad: interstitial show " + tag);
    }
}

public static class HZVideoAd
{
    public static void fetch(string tag)
    {
        Console.WriteLine("ad: video fetch " + tag);
    }
}
