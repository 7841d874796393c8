namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handler to process app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// This method is called whenever the user has made the decision to make an app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
