// Stand-in for the ad service that the scripts call. It shows no ad: it prints the request and
// keeps the last network asked for.
using System;

public static class AdsNetwork
{
    public static string lastNetwork;

    public static void ShowNonIncentiveAd(string network)
    {
        Console.WriteLine("Ad requested: " + network);
        lastNetwork = network;
    }
}
