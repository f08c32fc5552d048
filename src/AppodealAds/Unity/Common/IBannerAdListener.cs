/*
 * Callbacks raised on banner ad events: load, failed load, display and click.
 */
namespace AppodealAds.Unity.Common
{
    public interface IBannerAdListener
    {
        void onBannerLoaded();

        void onBannerFailedToLoad();

        void onBannerShown();

        void onBannerClicked();
    }
}
