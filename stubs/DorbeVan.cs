// Plain stand-in for the DorbeVan ad service: each call prints one line naming the ad asked for.
// No ad is loaded or shown, and nothing is paid or counted.
using System;

public static class DorbeVan
{
	public enum TeldetixAdPostion { Top, Bottom }

	public static void ShowAddBanner (TeldetixAdPostion position) => Console.WriteLine ("ad: banner " + position);

	public static void ShowInterstitial () => Console.WriteLine ("ad: interstitial");

	public static void ShowUnityAd () => Console.WriteLine ("ad: Unity video");
}
