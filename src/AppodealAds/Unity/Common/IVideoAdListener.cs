/*
 * Callbacks raised on video ad events: load, failed load, display, finish and close.
 */
namespace AppodealAds.Unity.Common
{
    public interface IVideoAdListener
    {
        void onVideoLoaded();

        void onVideoFailedToLoad();

        void onVideoShown();

        void onVideoFinished();

        void onVideoClosed();
    }
}
