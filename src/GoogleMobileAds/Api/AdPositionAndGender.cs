/*
 * Enums for six screen positions of an ad and three gender values, numbered from zero.
 */
namespace GoogleMobileAds.Api {
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
