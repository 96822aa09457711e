/*
 * Six banner anchors: top and bottom edges plus four corners; Top is 0.
 */
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions available to show a banner ad on screen.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
