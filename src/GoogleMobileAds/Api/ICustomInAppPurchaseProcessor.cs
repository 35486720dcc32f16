namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implement this to run your own purchase flow for each purchase passed in.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the custom in app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
