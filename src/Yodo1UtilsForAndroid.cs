/*
 * Reads device, channel, version, country, SIM and configuration values from the Android plugin's
 * utility object, which is fetched once when the class is first used. On Android each getter
 * returns the Java string directly. Otherwise, or when the plugin instance is missing, it returns
 * string.Empty, so an empty result does not show whether the value is absent or could not be read.
 */
using UnityEngine;

public class Yodo1UtilsForAndroid
{

    private static AndroidJavaObject androidJO;

    static Yodo1UtilsForAndroid()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Utils"))
            {
                androidJO = jc.GetStatic<AndroidJavaObject>("instance");
            }
        }
    }

    /* get device Id */
	public static string getDeviceId() {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<string>("getDeviceId");
            }
        }

        // Returns string.Empty here rather than null, unlike getPayTypeList in the payment
        // wrapper.
        return string.Empty;
    }

    /* get talking data device Id */
    public static string getTalkingDataDeviceId()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<string>("getTalkingDataDeviceId");
            }
        }

        return string.Empty;
    }

    /** get game params , key: params key */
    public static string getConfigParameter(string key)
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // key is the only argument, and the looked-up value comes back as a string.
                return androidJO.Call<string>("getConfigParameter", new object[1] { key });
            }
        }

        return string.Empty;
    }


    /** get channel code */
    public static string getPublishChannelCode() {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null) {
                return androidJO.Call<string>("getPublishChannelCode");
            }
        }

        return string.Empty;
    }

    /* get game version name */
    public static string getVersionName()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // The C# name getVersionName maps to the Java method getVersion.
                return androidJO.Call<string>("getVersion");
            }
        }

        return string.Empty;
    }

    /* get country code */
    public static string getCountryCode()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<string>("getCountryCode");
            }
        }

        return string.Empty;
    }

    /* get SIM */
    public static string getSIM() {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // Returns whatever string the Java getSIM produces, with no parsing on the C#
                // side.
                return androidJO.Call<string>("getSIM");
            }
        }

        return string.Empty;
    }

    public static string getOnlineParameter(string key)
    {
        if (Application.platform == RuntimePlatform.Android)
        {

            if (androidJO != null)
            {
                // Reaches getOnlineConfigParams, a different Java method from the
                // getConfigParameter lookup above, although both take one key.
                return androidJO.Call<string>("getOnlineConfigParams", new object[1] { key });
            }
        }

        return string.Empty;
    }
}
