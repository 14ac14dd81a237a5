// Stand-in for the Unity Ads service, not the service: no ad is fetched; the placement shown is printed.
using System;

namespace UnityEngine.Advertisements;

public static class Advertisement
{
    static bool initialized;
    public static string shown;

    public static void Initialize(string gameId, bool testMode) => initialized = true;
    public static bool IsReady(string placementId) => initialized;

    public static void Show(string placementId)
    {
        shown = placementId;
        Console.WriteLine("ad shown: " + placementId);
    }

    public static void Show() => Show("video");
}
