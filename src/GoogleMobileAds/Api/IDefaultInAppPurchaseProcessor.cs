namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Hooks for the default purchase flow: IsValidPurchase checks a sku, and completed purchases
    /// arrive through ProcessCompletedInAppPurchase.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the completed in app purchase.
        /// </summary>
        /// <param name="result">Result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether this instance is valid purchase the specified sku.
        /// </summary>
        /// <param name="sku">Sku.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        /// <remarks>Android Only</remarks>
        string AndroidPublicKey
        {
            get;
        }
    }
}
