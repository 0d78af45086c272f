/*
 * Routes every ad request the game makes to the Yodo1U3dAdvertForAndroid bridge, with no platform
 * check of its own. The show calls pass the SDK's game object name together with the method name
 * "Yodo1U3dSDKCallBackResult" as the callback target. The readiness and hide calls return or act
 * directly. Yodo1U3dSDK.SharedInstance must be set before any show call, because its
 * sdkGameObjectName is read on each one.
 */
using UnityEngine;


public class Yodo1U3dAdvert
{
    public Yodo1U3dAdvert()
    {
    }

    public static void showIapInterstitialAd()
    {
        // If Yodo1U3dSDK.SharedInstance is null, reading sdkGameObjectName here throws a
        // NullReferenceException before the bridge is reached.
        Yodo1U3dAdvertForAndroid.showIapInterstitialAd(Yodo1U3dSDK.SharedInstance.sdkGameObjectName, "Yodo1U3dSDKCallBackResult");
    }
	
	public static void showRewardVideo()
	{
		Yodo1U3dAdvertForAndroid.showVideoAd(Yodo1U3dSDK.SharedInstance.sdkGameObjectName, "Yodo1U3dSDKCallBackResult");
	}
	
	public static bool VideoIsReady()
	{
        return Yodo1U3dAdvertForAndroid.videoAdIsLoaded();
	}
	
	public static bool SwitchAdVideo()
	{
        // Returns false without consulting the bridge, so callers never see the video switch as on
        // through this class.
        return false;
	}

	public static void ShowInterstitialAd()
	{
        Yodo1U3dAdvertForAndroid.showInterstitialAd(Yodo1U3dSDK.SharedInstance.sdkGameObjectName, "Yodo1U3dSDKCallBackResult");
	}

    public static void ShowNativeAd(float px, float py, float pw, float ph)
    {
        Yodo1U3dAdvertForAndroid.showNativeAd(Yodo1U3dSDK.SharedInstance.sdkGameObjectName, px, py, pw, ph, "Yodo1U3dSDKCallBackResult");
    }

    public static bool InterstitialIsReady()
	{
        return Yodo1U3dAdvertForAndroid.interstitialIsReady();
	}
	
	public static void ShowBanner()
	{
        Yodo1U3dAdvertForAndroid.showBannerAd(Yodo1U3dSDK.SharedInstance.sdkGameObjectName, "Yodo1U3dSDKCallBackResult");
	}

    public static void SetBannerAlign(Yodo1U3dConstants.BannerAdAlign align)
    {
        // Only the alignment is passed on, without a game object or callback name.
        Yodo1U3dAdvertForAndroid.SetBannerAlign(align);
    }
	
	public static void HideBanner()
	{
		Yodo1U3dAdvertForAndroid.hideBanner();
	}

    public static void HideNative()
    {
        Yodo1U3dAdvertForAndroid.removeNativeAd();
    }
}
