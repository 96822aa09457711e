/*
 * Internal counterpart to IInAppPurchaseHandler's two methods, with matching signatures, for
 * raising purchase completion and validation.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IInAppPurchaseListener
    {
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        bool FireIsValidPurchase(string sku);
    }
}
