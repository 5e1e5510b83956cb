// A plain stand-in for the Google Mobile Ads plug-in's AdRequest, which is not on this machine: the
// game's ad interfaces name it, and no job of the game calls it.
namespace GoogleMobileAds.Api {
    public class AdRequest
    {
    }
}
