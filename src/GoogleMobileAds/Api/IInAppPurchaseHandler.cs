/*
 * The app implements this to approve or reject a SKU, receive each finished purchase, and supply
 * the Android public key.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {

        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <param name="sku">SKU a.k.a. ProductId</param>
        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get;}
    }
}
