// Stand-in for the Heyzap ads SDK: no ads are shown; each call writes one line to standard output
// through the engine stand-in's Host.Say, as every other stand-in line is written.
public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 1;

    public static void start(string publisherId, int flags)
    {
        UnityEngine.Host.Say("ad: start " + publisherId);
    }
}

public static class HZInterstitialAd
{
    public static void show(string tag)
    {
        UnityEngine.Host.Say("ad: interstitial show " + tag);
    }
}

public static class HZVideoAd
{
    public static void fetch(string tag)
    {
        UnityEngine.Host.Say("ad: video fetch " + tag);
    }
}
