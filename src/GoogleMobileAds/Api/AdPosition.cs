namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Represents banner's ad position.
    /// <para />
    /// Position can be set in constructor.
    /// <example>
    /// Here is an example of an constructor where AdPosition is defined:
    /// <code>
    /// AdView ad = new AdView(MyAdUnitID, AdSize.Banner, AdPosition.Bottom);
    /// </code>
    /// </example>
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// On the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// On the bottom of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Bottom right of the screen.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// Center of the screen.
        /// </summary>
        Center = 6
    }
}
