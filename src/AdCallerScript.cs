using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps an interstitial and a reward video loaded, and shows them when the ad flags that the
/// game and DisplayAdsScript store in PlayerPrefs are raised.
/// </summary>
public class AdCallerScript : MonoBehaviour {

	public string interstitialUnitId;
	public string rewardVideoUnitId;
	[HideInInspector]
	public InterstitialAd interstitial;
	[HideInInspector]
	public InterstitialAd rewardVideo;

	void Start () {
		interstitial = new InterstitialAd(interstitialUnitId);
		interstitial.LoadAd(new AdRequest());
		rewardVideo = new InterstitialAd(rewardVideoUnitId);
		rewardVideo.LoadAd(new AdRequest());
	}

	void Update () {
		ShowOnFlag("Load", interstitial);
		ShowOnFlag("Pause", interstitial);
		ShowOnFlag("GameOver", interstitial);
		ShowOnFlag("LevelClear", interstitial);
		ShowOnFlag("RewardVideo", rewardVideo);
	}

	// A raised flag is cleared, its ad shown and the next one loaded.
	void ShowOnFlag (string flag, InterstitialAd ad) {
		if (PlayerPrefs.GetInt(flag) == 1) {
			PlayerPrefs.SetInt(flag, 0);
			ad.Show();
			ad.LoadAd(new AdRequest());
		}
	}

	public bool isRewardVideo () {
		return rewardVideo.IsLoaded();
	}
}
