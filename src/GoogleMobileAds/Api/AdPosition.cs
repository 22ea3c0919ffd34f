namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The position where the ad will be placed on screen.
    /// </summary>
    public enum AdPosition
    {
        /// Place the ad at the top of the screen.
        Top,

        /// Place the ad at the bottom of the screen.
        Bottom,

        /// Place the ad in the top-left corner of the screen.
        TopLeft,

        /// Place the ad in the top-right corner of the screen.
        TopRight,

        /// Place the ad in the bottom-left corner of the screen.
        BottomLeft,

        /// Place the ad in the bottom-right corner of the screen.
        BottomRight,

        /// Place the ad in the center of the screen.
        Center
    }
}
