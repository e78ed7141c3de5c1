namespace GoogleMobileAds.Common
{
    // AdMob ad listener that forwards events from a SDK-specific AdMob ad listener.
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
