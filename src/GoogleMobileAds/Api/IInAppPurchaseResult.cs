namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result of in-apps purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId
        {
            // Read-only; callers cannot change the product identifier through this interface.
            get;
        }

        /// <summary>
        /// Record the purchase has been completed with success.
        /// </summary>
        void FinishPurchase();
    }
}
