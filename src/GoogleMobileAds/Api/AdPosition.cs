namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Underlying values follow declaration order, Top = 0 to Center = 6. Reordering changes any
    /// stored or cast value.
    /// </summary>
    public enum AdPosition
	{
		Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center,
    }
    
    public enum NativeAdType
    {
        CustomTemplate
    }

    /// <summary>
    /// Gender of a user.
    /// </summary>
    public enum Gender 
    {
        /// <summary>
        /// Gender Unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender Male
        /// </summary>
        Male,

        /// <summary>
        /// Gender Female
        /// </summary>
        Female 
    }

    /// <summary>
    /// Describes the resolution of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, which makes it the default value of this type.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }
}
