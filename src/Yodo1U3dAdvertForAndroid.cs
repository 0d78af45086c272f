/*
 * Wraps the Android plugin's advert object, fetched once when the class is first used, to show
 * interstitial, video, banner and native ads and to check whether ads are ready. Show calls name a
 * Unity object and method for the native side to report back to, while the readiness checks return
 * their answer directly. Off Android, or when the plugin instance is missing, the show calls do
 * nothing and both checks return false.
 */
using UnityEngine;

public class Yodo1U3dAdvertForAndroid
{

    private static AndroidJavaObject androidJO;

    static Yodo1U3dAdvertForAndroid()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Advert"))
            {
                androidJO = jc.GetStatic<AndroidJavaObject>("instance");
            }
        }
    }

  

    public static void showInterstitialAd(string gameObjectName, string callbackName)
	{
       
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("showInterstitialAd",new object[2] { gameObjectName, callbackName });
			}
		}
	}
    //only iap
    public static void showIapInterstitialAd(string gameObjectName, string callbackName)
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // This has the same argument shape as showInterstitialAd; only the Java method
                // name differs.
                androidJO.Call("showIapInterstitialAd", new object[2] { gameObjectName, callbackName });
            }
        }
    }

    public static void showVideoAd(string gameObjectName, string callbackName)
	{
       
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("showVideoAd",new object[2] { gameObjectName, callbackName });
			}
		}
	}
  

    public static void showBannerAd(string gameObjectName, string callbackName)
	{
       
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("showBannerAd",new object[2] { gameObjectName, callbackName });
			}
		}
	}

    public static bool videoAdIsLoaded()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // A false result covers both an unloaded video and a missing plugin, so the caller
                // cannot tell the two apart.
                return androidJO.Call<bool>("videoAdIsLoaded");
            }
        }
        return false;
    }

    public static bool interstitialIsReady()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<bool>("interstitialIsReady");
            }
        }
        return false;
    }

    public static void showNativeAd(string gameObjectName, float px, float py, float pw, float ph, string callbackName)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // px, py, pw and ph are boxed in that order between the object name and the
                // callback name, and the Java method receives them in that order.
                androidJO.Call("showNativeAd", new object[6] { gameObjectName, px, py, pw, ph, callbackName });
            }
        }
    }

    /// <summary>
    /// Unlike the show calls, removeNativeAd and hideBanner take no callback target.
    /// </summary>
    public static void removeNativeAd()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                androidJO.Call("removeNativeAd");
            }
        }
    }

    public static void SetBannerAlign(Yodo1U3dConstants.BannerAdAlign align)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // The enum is cast to its integer value, and that integer is what is sent to Java.
                androidJO.Call("setBannerAlign", new object[1] { (int)align });
            }
        }
    }

    public static void hideBanner()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                androidJO.Call("hideBanner");
            }
        }
    }
}
