// Stand-in for the Google Mobile Ads plug-in: no network; a load always fills, and showing an ad
// writes one log line and uses it up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class AdSize { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			Engine.Log("InterstitialAd.Show: " + adUnitId);
			loaded = false;
		}
	}
}
