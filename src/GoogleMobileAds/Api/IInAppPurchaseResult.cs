namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A completed purchase; FinishPurchase marks it finished once it has been handled.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// The id of the product associated with the purchase
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Marks the purchase finished.
        /// </summary>
        void FinishPurchase();
    }
}
