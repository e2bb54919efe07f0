// A plain stand-in for the ad service: an ad is ready while the host or a test says one is loaded.
using System;

namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static bool ready;

    public static bool IsReady() => ready;
    public static void Show() => Console.WriteLine("ad shown");
}
