// Stand-in for the Admofi Android ads plug-in: no ad is shown; each call is recorded for the host to show.
using System.Collections.Generic;

public enum AdmofiAdPlacement { BOTTOM }

public static class AdmofiAndroid
{
	public static readonly List<string> calls = new List<string>();
	public static void createBanner(string adUnitId, AdmofiAdPlacement placement) { calls.Add("createBanner " + placement); }
	public static void hideBanner(bool shouldHide) { calls.Add("hideBanner " + shouldHide); }
	public static void destroyBanner() { calls.Add("destroyBanner"); }
	public static void requestInterstitalAd(string adUnitId) { calls.Add("requestInterstitalAd"); }
	public static void showInterstitalAd() { calls.Add("showInterstitalAd"); }
}
