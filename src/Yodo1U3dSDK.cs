/*
 * Receives ad and purchase results from the native side and routes them to static delegates. A
 * lazily created GameObject gives its name as the message target. InitYodo1U3dSDK sends that name,
 * the callback method name and the config as JSON. Afterwards, Yodo1U3dSDKCallBackResult parses
 * each result, picks a delegate by the resulType flag and passes the code on as an event or pay
 * status. Each setter replaces the single delegate of its kind, so registering again drops the
 * earlier handler.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The SDK's object. Ad and purchase results come back to it by Unity message, as JSON with a
/// resulType flag and a code, and go to the delegate of that kind.
/// </summary>
public class Yodo1U3dSDK : MonoBehaviour
{
    /** callback flag */
    public const int FLAG_INTERSTITIAL = 2001;
    public const int FLAG_SPLASH = 2002;
    public const int FLAG_REWARDVIDEO = 2003;
    public const int FLAG_NATIVE = 2004;
    public const int FLAG_PAY = 2005;

    public delegate void AdvertDelegate(Yodo1U3dConstants.AdEvent adEvent);
    public delegate void PurchaseDelegate(Yodo1U3dConstants.PayStatus status, string orderId, string productId, Yodo1U3dConstants.PayType payType);

    private static AdvertDelegate _interstitialAdDelegate;
    private static AdvertDelegate _splashAdvertDelegate;
    private static AdvertDelegate _rewardVideoDelegate;
    private static AdvertDelegate _nativeAdDelegate;
    private static PurchaseDelegate _purchaseDelegate;

    private static Yodo1U3dSDK sharedInstance;

    public static Yodo1U3dSDK SharedInstance
    {
        get
        {
            // Unity overloads == for destroyed objects, so a destroyed instance also compares
            // equal to null here and a new GameObject is made.
            if (sharedInstance == null)
            {
                sharedInstance = new GameObject("Yodo1U3dSDK").AddComponent<Yodo1U3dSDK>();
            }
            return sharedInstance;
        }
    }

    public string sdkGameObjectName
    {
        get { return gameObject.name; }
    }

    /// <summary>
    /// Hands the config to the native side as JSON, with the object and method that take its results.
    /// </summary>
    public static void InitYodo1U3dSDK(Yodo1U3dInitConfig config)
    {
        Dictionary<string, object> json = new Dictionary<string, object>();
        json["appKey"] = config.AppKey;
        json["regionCode"] = config.RegionCode;
        json["gameType"] = (int)config.GameType;
        json["gameObjectName"] = SharedInstance.sdkGameObjectName;
        // Must name the public method below, since native answers are delivered to it by name.
        json["callbackName"] = "Yodo1U3dSDKCallBackResult";
        Yodo1SDKForAndroid.initSdk(Yodo1JSON.JSONObject.Serialize(json));
    }

    public static void setInterstitialAdDelegate(AdvertDelegate action)
    {
        _interstitialAdDelegate = action;
    }

    public static void setSplashAdvertDelegate(AdvertDelegate action)
    {
        _splashAdvertDelegate = action;
    }

    public static void setRewardVideoDelegate(AdvertDelegate action)
    {
        _rewardVideoDelegate = action;
    }

    public static void setNativeAdDelegate(AdvertDelegate action)
    {
        _nativeAdDelegate = action;
    }

    public static void setPurchaseDelegate(PurchaseDelegate action)
    {
        _purchaseDelegate = action;
    }

    /// <summary>
    /// A result with another flag, or text that is no JSON object, reaches no delegate.
    /// </summary>
    public void Yodo1U3dSDKCallBackResult(string result)
    {
        Debug.Log("Yodo1U3dSDKCallBackResult :" + result);
        Dictionary<string, object> dictionary = Yodo1JSON.JSONObject.Deserialize(result) as Dictionary<string, object>;
        if (dictionary == null || !dictionary.ContainsKey("resulType"))
        {
            return;
        }
        // Going through ToString works whether the flag arrived as a JSON number (a long) or as a
        // string; a non-numeric or out-of-int-range value makes int.Parse throw.
        int flag = int.Parse(dictionary["resulType"].ToString());
        // A missing code counts as 0, which reads as AdEventClose or PayFail.
        int code = dictionary.ContainsKey("code") ? int.Parse(dictionary["code"].ToString()) : 0;

        AdvertDelegate advertDelegate = null;
        switch (flag)
        {
            case FLAG_INTERSTITIAL:
                advertDelegate = _interstitialAdDelegate;
                break;
            case FLAG_SPLASH:
                advertDelegate = _splashAdvertDelegate;
                break;
            case FLAG_REWARDVIDEO:
                advertDelegate = _rewardVideoDelegate;
                break;
            case FLAG_NATIVE:
                advertDelegate = _nativeAdDelegate;
                break;
            case FLAG_PAY:
                if (_purchaseDelegate != null)
                {
                    // Text gives an empty string for an absent payType, and int.Parse of an empty
                    // string throws, so pay results need that field.
                    _purchaseDelegate((Yodo1U3dConstants.PayStatus)code, Text(dictionary, "orderId"), Text(dictionary, "productId"),
                        (Yodo1U3dConstants.PayType)int.Parse(Text(dictionary, "payType")));
                }
                break;
        }
        if (advertDelegate != null)
        {
            // The cast does not check the range, so a code of 5 reaches the delegate as an AdEvent
            // with no named member.
            advertDelegate((Yodo1U3dConstants.AdEvent)code);
        }
    }

    /// <summary>
    /// Missing keys and null values both give an empty string; numbers become their digits, so an
    /// orderId of 42 gives "42".
    /// </summary>
    private static string Text(Dictionary<string, object> dictionary, string key)
    {
        return dictionary.ContainsKey(key) && dictionary[key] != null ? dictionary[key].ToString() : string.Empty;
    }
}
