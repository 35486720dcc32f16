namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Outcome passed to RecordResolution; Failure is 0, so a default value reads as a failure.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// In-app purchase processing failed
        /// </summary>
        Failure = 0,
        
        /// <summary>
        /// The in-app purchase succeeded.
        /// </summary>
        Success = 1,
        
        /// <summary>
        /// The in-app purchase was cancelled, likely by the user.
        /// </summary>
        Cancelled = 2,
        
        /// <summary>
        /// The in-app purchase product does not correspond to an existing product
        /// </summary>
        InvalidProduct = 3
    }
}
