/*
 * Static helpers that forward banner and interstitial ad calls to AdmofiAndroid using fixed ad
 * unit ids, with the banner placed at the bottom.
 */
using UnityEngine;

public class Advertisement {
	static string adUnitIdBanner = "YOUR_BANNER_AD_UNIT_ID";
	static string adUnitIdInterstitials = "YOUR_INTERSTITIAL_AD_UNIT_ID";

	public static void createBanner()
	{
		AdmofiAndroid.createBanner(adUnitIdBanner, AdmofiAdPlacement.BOTTOM);
	}

	public static void showBanner(bool isShow){
		// hideBanner takes a hide flag, so the show flag is negated.
		AdmofiAndroid.hideBanner(!isShow);
	}

	public static void refreshAd(){

	}

	public static void destroyBanner()
	{
		AdmofiAndroid.destroyBanner();
	}

	public static void requestInterstitial()
	{
		AdmofiAndroid.requestInterstitalAd(adUnitIdInterstitials);
	}

	public static void displayInterstitial()
	{
		AdmofiAndroid.showInterstitalAd();		
	}
}
