/*
 * One completed purchase: its product ID, plus FinishPurchase for the app to call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        void FinishPurchase();

        /// <summary>
        /// SKU a.k.a. ProductId
        /// </summary>
        string ProductId { get; }
    }
}
