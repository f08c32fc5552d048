// Stand-ins for the ad and reward SDKs: Appodeal, AdBuddiz and Giftiz. No ad network is reached;
// each call is printed, and Appodeal counts an ad type as loaded once initialize was given it.
using System;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        static int types;

        public static void disableLocationPermissionCheck() { Console.WriteLine("Appodeal: disableLocationPermissionCheck"); }

        public static void initialize(string appKey, int adTypes)
        {
            types = adTypes;
            Console.WriteLine("Appodeal: initialize " + adTypes);
        }

        public static void hide(int adTypes) { Console.WriteLine("Appodeal: hide " + adTypes); }

        public static bool isLoaded(int adTypes) { return (types & adTypes) != 0; }

        public static void show(int adTypes) { Console.WriteLine("Appodeal: show " + adTypes); }
    }
}

public static class AdBuddizBinding
{
    public static void SetAndroidPublisherKey(string key) { Console.WriteLine("AdBuddiz: SetAndroidPublisherKey " + key); }

    public static void CacheAds() { Console.WriteLine("AdBuddiz: CacheAds"); }

    public static void ShowAd() { Console.WriteLine("AdBuddiz: ShowAd"); }
}

public static class GiftizBinding
{
    public static void missionComplete() { Console.WriteLine("Giftiz: missionComplete"); }
}
