// Stand-in for the ElneRex ad SDK: no ad is shown and rewarded ads never pay; each call prints what it would show.
using System;
using UnityEngine;

public static class ElneRex
{
    public enum BannerPosition { TOP, BOTTOM, BOTTOM_CENTER }

    public static void ShowAddBanner(BannerPosition position) => Console.WriteLine("ad: banner " + position);

    public static void ShowUnityAd() => Console.WriteLine("ad: interstitial");
}

public class ElneRex_Rewarded_tk2d : MonoBehaviour { }
