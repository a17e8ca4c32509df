using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ads on the object tagged "ADS". One is requested at the start of the level and
/// the next one each time an ad is shown.
/// </summary>
public class AdManagerScript : MonoBehaviour {

	public string adUnitId = "ca-app-pub-3940256099942544/1033173712";
	private InterstitialAd interstitial;

	void Start () {
		RequestInterstitial ();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd (adUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
