using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Expected before LoadAd; ShowInterstitial should follow a true IsLoaded.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        // Load ad for the given ad request.
        void LoadAd(AdRequest request);

        // Check if ad is loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroy the interstitial
        void DestroyInterstitial();
    }
}
