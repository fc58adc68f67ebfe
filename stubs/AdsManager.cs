// A plain stand-in for the game's Heyzap ads: an ad service is not rebuilt here.
// Each call only writes its own name as one line.
using System;

public static class AdsManager
{
    public static bool isHeyzapStarted;

    public static void StartHeyzap()
    {
        Console.WriteLine("StartHeyzap");
    }

    public static void ShowBannerAd()
    {
        Console.WriteLine("ShowBannerAd");
    }

    public static void HideBannerAd()
    {
        Console.WriteLine("HideBannerAd");
    }

    public static void FetchRewardedVideo()
    {
        Console.WriteLine("FetchRewardedVideo");
    }

    public static void ShowInterstitialStatic()
    {
        Console.WriteLine("ShowInterstitialStatic");
    }
}
