/*
 * Delegate shapes for native ad callbacks; the rewarded-video one passes an amount and a name.
 */
namespace AppodealAds.Unity.iOS
{
    delegate void AppodealNativeDelegate();
    delegate void AppodealRewardedVideoDidFinishDelegate(int amount, string name);
}
