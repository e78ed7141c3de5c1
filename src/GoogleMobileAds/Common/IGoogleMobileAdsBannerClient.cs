using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform abstract layer for communicating with the underlying platform.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Expected before LoadAd, Show, Hide or Destroy, which act on the created view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Load ad for the given ad request.
        void LoadAd(AdRequest request);

        // Show the banner.
        void ShowBannerView();

        // Hide the banner.
        void HideBannerView();

        // Destroy the banner
        void DestroyBannerView();
    }
}
