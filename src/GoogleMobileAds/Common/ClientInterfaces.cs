/*
 * Internal contracts between the public ad API and platform clients: a listener gets ad lifecycle
 * events, while banner and interstitial clients create, load, show and destroy their ads. The
 * interstitial client also takes a purchase listener and Android public key. That listener
 * forwards purchase results and SKU checks, mirroring the handler interface's members.
 */
namespace GoogleMobileAds.Common {
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }

    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, Api.AdSize adSize, Api.AdPosition position);

        void LoadAd(Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }

    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(Api.IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
