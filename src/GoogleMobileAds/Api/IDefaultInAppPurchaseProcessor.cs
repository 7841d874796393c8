using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handler to process app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// This method is called when an in-app purchase has been completed.
        /// </summary>
        /// <param name="result">The result of the purchase with information about the
        /// product associated with the purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Keep this function to return true to all purchase objects
        /// </summary>
        /// <param name="sku">SKU.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key string for securing events. This is a value specific to the app's
        /// Developer Console. Future verion will remove this requirement for similar functionality.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey
        {
            // Only a getter is declared, so the implementing class supplies the key and nothing
            // can set it through this interface.
            get;
        }

    }
}
