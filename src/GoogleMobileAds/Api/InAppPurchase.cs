/*
 * A purchase handler supplies an Android public key, validates SKUs and receives results, each
 * carrying a product ID and a finish call.
 */
using UnityEngine;

namespace GoogleMobileAds.Api {
    public interface IInAppPurchaseHandler
    {
        string AndroidPublicKey { get; }

        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);
    }

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}
