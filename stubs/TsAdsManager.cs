// Stand-in for the game's ad service and the store's rate page (TsAdsManager): no network, no ads;
// each call writes one line saying what was asked.
using System;

public static class TsAdsManager {
	static void Asked (string what) { Console.WriteLine ("ads: " + what + " asked"); }

	public static void RateUs () { Asked ("RateUs"); }
	public static void ShowUnityAd () { Asked ("ShowUnityAd"); }
	public static void InitializeAdmobInterstitial () { Asked ("InitializeAdmobInterstitial"); }
	public static void ShowAdmobInterstitial () { Asked ("ShowAdmobInterstitial"); }
	public static void ShowChartboost () { Asked ("ShowChartboost"); }
}
