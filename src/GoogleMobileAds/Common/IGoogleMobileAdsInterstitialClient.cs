/*
 * Interstitial operations: create for an ad unit, load a request, check IsLoaded, show, destroy.
 */
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common 
{
	internal interface IGoogleMobileAdsInterstitialClient 
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
