/*
 * Connects the game to the Yodo1 SDK on Android. Awake keeps this object across scenes, sets
 * Instance to it, initializes the SDK with the app key and region, submits a user keyed by device
 * id and registers the ad and purchase callbacks, then resets the flags and sets payment to SMS.
 * Purchases go through Pay, which picks the billing path from the static payType. Results come
 * back through PurchaseDelegate, which reports them as strings to the static goCall event. Remote
 * parameters read through Yodo1U3dUtils decide channel payment, redeem codes and on/off switches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Yodo1AndroidNewSDK : MonoBehaviour
{
    const string ON_VALUE = "on";

    /// <summary>
    /// Prefixes of the messages sent to goCall: success is followed by ",orderId" and failure by
    /// "," or ",vivo".
    /// </summary>
    public const string PAY_SUCCESS = "pay_success";
    public const string PAY_FAIL = "pay_fail";
    public const string ISOPENREDEEMCODE = "ISOPENREDEEMCODE";

    #region ADD FOR NEW SDK Demo

    string Yodo1_APP_KEY = "YOUR_APP_KEY";
    string GameRegionCode = "YOUR_REGION_CODE";

    [HideInInspector]
    public string t_ChannelName = string.Empty;

    public const string ISOPENCHANNELTHIRDPAY = "ISOPENCHANNELTHIRDPAY";
    public const string ISOPENCHANNELTHIROPAYFORONEBTN = "ISOPENCHANNELTHIROPAYFORONEBTN";
    private bool isUseChannelPay;
    private bool m_isOpenThirdPay;

    public delegate void GoCall(string msg);
    /// <summary>
    /// Static, so subscribers stay attached across instances; PurchaseDelegate raises it with the
    /// purchase result.
    /// </summary>
    public static event GoCall goCall;

    private static bool isOpenNativiedAd;

    private bool isOpenRedeemCode;

    /// <summary>
    /// The getter re-reads the remote parameters on every call and has side effects: with
    /// ISOPENCHANNELTHIROPAYFORONEBTN on, it forces channel pay, clears m_isOpenThirdPay and sets
    /// the shared static payType to Other, even if ISOPENCHANNELTHIRDPAY is off.
    /// </summary>
    public bool IsUseChannelPay
    {
        get
        {
            isUseChannelPay = Yodo1U3dUtils.BoolParams(ISOPENCHANNELTHIRDPAY, false);
            if(Yodo1U3dUtils.BoolParams(ISOPENCHANNELTHIROPAYFORONEBTN, false))
            {
                isUseChannelPay = true;
                m_isOpenThirdPay = false;
                payType = PayType.Other;
            }
            return isUseChannelPay;
        }
    }

    /// <summary>
    /// Same reads and side effects as IsUseChannelPay, but returns m_isOpenThirdPay, which the
    /// one-button parameter forces to false.
    /// </summary>
    public bool isOpenThirdPay
    {
        get
        {
            m_isOpenThirdPay = Yodo1U3dUtils.BoolParams(ISOPENCHANNELTHIRDPAY, false);
            if(Yodo1U3dUtils.BoolParams(ISOPENCHANNELTHIROPAYFORONEBTN, false))
            {
                isUseChannelPay = true;
                m_isOpenThirdPay = false;
                payType = PayType.Other;
            }
            return m_isOpenThirdPay;
        }
    }

    /// <summary>
    /// Reads the remote parameter on each call; the isOpenRedeemCode field is not touched here.
    /// </summary>
    public bool IsOpenRedeemCode
    {
        get
        {
            return Yodo1U3dUtils.BoolParams(ISOPENREDEEMCODE, false);
        }
    }

    public static bool isFromRedeemCode = false;

    //是否解锁所有道具
    public bool unlockAllTheProps = false;

    void Awake()
    {
        DontDestroyOnLoad(this);
        Instance = this;
        InitSDK();
        InitGameData();
    }

    void InitSDK()
    {

        // Yodo1U3dSDK init
        Yodo1U3dSDK.InitYodo1U3dSDK(new Yodo1U3dInitConfig
        {
            AppKey = Yodo1_APP_KEY,
            RegionCode = GameRegionCode,
            GameType = Yodo1U3dConstants.GameType.OFFLINE
        });

        // Yodo1U3dAccout submit user.
        ElviRio.ElviRio.Instance.submitUser(new Yodo1User
        {
            PlayedId = Yodo1U3dUtils.getDeviceId()
        });

        // Init event listener.
        Yodo1U3dSDK.setInterstitialAdDelegate(InterstitialAdDelegate);
        Yodo1U3dSDK.setSplashAdvertDelegate(SplashAdvertDelegate);
        Yodo1U3dSDK.setRewardVideoDelegate(RewardVideoDelegate);
        Yodo1U3dSDK.setNativeAdDelegate(NativeAdDelegate);
        Yodo1U3dSDK.setPurchaseDelegate(PurchaseDelegate);

        // PurchaseDelegate compares this channel code with "vivo" to choose its failure handling.
        t_ChannelName = Yodo1U3dUtils.GetPublishChannelCode();
    }

    //不用每次打开游戏加载的数据
    void InitGameData()
    {
        // The static native-ad flag is reset on each Awake, so the next showNativiedAd call goes
        // through.
        isOpenNativiedAd = false;
        isUseChannelPay = false;
        m_isOpenThirdPay = false;
        isOpenRedeemCode = false;

        payType = PayType.Message;
    }


    // inecontive,interstitial
    void InterstitialAdDelegate(Yodo1U3dConstants.AdEvent adEvent)
    {
        Debug.Log("dev------InterstitialAdDelegate--adEvent:-----" + adEvent);
    }

    // splash
    void SplashAdvertDelegate(Yodo1U3dConstants.AdEvent adEvent)
    {
        Debug.Log("yodo1sdk------SplashAdvertDelegate--adEvent:-----" + adEvent);
    }

    // rewardVideo
    void RewardVideoDelegate(Yodo1U3dConstants.AdEvent adEvent)
    {
        Debug.Log("yodo1sdk------RewardVideoDelegate--adEvent:-----");

    }

    // nativeAd
    void NativeAdDelegate(Yodo1U3dConstants.AdEvent adEvent)
    {
        Debug.Log("dev------NativeAdDelegate--adEvent:-----" + adEvent);
    }


    /// <summary>
    /// Inside this method payType means the SDK parameter, which hides the static PayType field of
    /// the same name.
    /// </summary>
    void PurchaseDelegate(Yodo1U3dConstants.PayStatus status, string orderId, string productId, Yodo1U3dConstants.PayType payType)
    {
        Debug.Log("status : " + status + ",productId : " + productId + ", orderId : " + orderId + "，payType：" + payType);
        if (status == Yodo1U3dConstants.PayStatus.PaySuccess)
        {
            if (goCall != null)
            {
                goCall(PAY_SUCCESS + "," + orderId);
                // On success, goods are confirmed only when a goCall subscriber exists; otherwise
                // only an error is logged.
                Yodo1U3dPayment.sendGoods(orderId);
            }
            else
            {
                Debug.LogError("Pay Success but game callback is null");
            }
        }
        else
        {
            // On vivo, a failed or cancelled SMS payment keeps the product id for vivoCallBack to
            // retry and reports "pay_fail,vivo" in place of the plain failure.
            if (t_ChannelName == "vivo")
            {
                if (status == Yodo1U3dConstants.PayStatus.PayFail || status == Yodo1U3dConstants.PayStatus.PayCancel)
                {
                    if (payType == Yodo1U3dConstants.PayType.PayTypeSMS)
                    {
                        mProductId = productId;
                        goCall(PAY_FAIL + ",vivo");
                        return;
                    }
                }
            }
            goCall(PAY_FAIL + ",");
        }
    }


    /// <summary>
    /// Each call adds ItemManager's PayCallback to goCall again, switches to channel billing and
    /// retries the kept product after a delay.
    /// </summary>
    public void vivoCallBack()
    {
        goCall += ItemManager.Instance.PayCallback;
        payType = PayType.Other;
        StartCoroutine(payFailCallChannel(mProductId));
    }

    IEnumerator payFailCallChannel(string _productid)
    {
        yield return new WaitForSeconds(1.0f);
        Pay(_productid);
        // The retry runs under Other; the getter then re-reads the parameters, and if channel pay
        // is off, payType goes back to Message.
        if (!IsUseChannelPay)
        {
            payType = PayType.Message;
        }
    }

    #endregion

    /// <summary>
    /// Missing keys default to "off". Dots are replaced with underscores before the ordinal,
    /// case-sensitive comparison, so only the exact value "on" returns true; "On" returns false.
    /// </summary>
    public static bool GetSwitchByKey(string key)
    {
        string value = Yodo1U3dUtils.StringParams(key, "off");
        value = value.Replace('.', '_');
        if (!string.IsNullOrEmpty(value) && value.Equals(ON_VALUE))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A missing or empty parameter comes back as string.Empty, never null.
    /// </summary>
    public static string GetWsitchByKeyValue(string key)
    {
        string value = Yodo1U3dUtils.StringParams(key, null);
        if (string.IsNullOrEmpty(value))
        {
            return string.Empty;
        }
        return value;
    }

    /// <summary>
    /// True only for the exact channel codes CMCC, CT or CU.
    /// </summary>
    public static bool isShowMoreGame()
    {
        string s = Yodo1U3dUtils.GetPublishChannelCode();
        if (s.Equals("CMCC") || s.Equals("CT") || s.Equals("CU"))
        {
            return true;
        }
        return false;
    }
    public static void ShowMoreGame()
    {

        Yodo1U3dUtils.ShowMoreGame();
    }

    /// <summary>
    /// When the game manager's exit-ad flag is set, an interstitial is requested before the SDK
    /// exit prompt opens.
    /// </summary>
    public void ShowExitGame()
    {
        Debug.LogError("游戏退出");
        if (SkiGameManager.Instance.m_isShowAd_Exit)
        {
            Debug.LogError("游戏退出广告展示");
            showInterstitialAd();
        }
        Yodo1U3dUtils.exit(Instance, exitCallback);
    }

    /// <summary>
    /// The SDK replies with JSON; the app quits only when its "code" field is "1", and any other
    /// code leaves the game running.
    /// </summary>
    private void exitCallback(string msg)
    {
        Dictionary<string, object> table = (Dictionary<string, object>)Yodo1JSON.JSONObject.Deserialize(msg);
        string code = table["code"].ToString();
        Debug.Log("exitCallback, msg = " + code);
        if (code.Equals("1"))
        {
            Application.Quit();
        }
    }

    public enum PayType
    {
        Message, //短信计费
        Other, // 三方计费
    }

    /// <summary>
    /// Shared billing mode read by Pay; InitGameData, vivoCallBack and the channel-pay getters
    /// change it.
    /// </summary>
    public static PayType payType;

    static string mProductId = null;

    // 短信计费 或者 三方计费
    public static void Pay(string _productId)
    {

        Debug.Log("_productId: " + _productId + " payType: " + payType);
        if (payType == PayType.Message)
        {
            Yodo1U3dPayment.purchase(_productId, Yodo1U3dConstants.PayType.PayTypeSMS, null);
        }
        else if (payType == PayType.Other)
        {
            Yodo1U3dPayment.purchase(_productId, Yodo1U3dConstants.PayType.PayTypeChannel, null);
        }
    }

    /// <summary>
    /// Always uses channel billing, whatever payType holds.
    /// </summary>
    public static void PayForGift(string _productId)
    {
        Debug.Log("购买礼包 _productId: " + _productId + " payType: " + Yodo1U3dConstants.PayType.PayTypeChannel);
        Yodo1U3dPayment.purchase(_productId, Yodo1U3dConstants.PayType.PayTypeChannel, null);
    }

    public static void EventWithJson(string _event, string label)
    {
        // Sends a custom event under the given name with a null second argument.
        Yodo1U3dAnalytics.customEvent(_event, null);
    }

    public static string getChannelName()
    {
        return Yodo1U3dUtils.GetPublishChannelCode();
    }

    public static string getChannelId()
    {
        int channelId = 0;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            using (AndroidJavaClass jcTemp = new AndroidJavaClass("com.yodo1.SkiSafari.AndroidTools"))
            {
                // Asks the game's Java helper for the operator channel id, passing the current
                // activity, and returns it as a decimal string.
                channelId = jcTemp.CallStatic<int>("getOperatorChannelId", currentActivity);
            }
        }
        return channelId.ToString();
    }

    public static void showInterstitialAd()
    {
        Yodo1U3dAdvert.ShowInterstitialAd();
    }

    public static void showNativiedAd(float tx, float ty, float tw, float th)
    {
        // The flag blocks repeated show calls until hideNativiedAd clears it; hiding is likewise
        // skipped when nothing is shown.
        if (!isOpenNativiedAd)
        {
            isOpenNativiedAd = true;
            Yodo1U3dAdvert.ShowNativeAd(tx, ty, tw, th);
        }
    }

    public static void hideNativiedAd()
    {
        if (isOpenNativiedAd)
        {
            isOpenNativiedAd = false;
            Yodo1U3dAdvert.HideNative();
        }
    }

    public static void showVideoAd()
    {
        Yodo1U3dAdvert.showRewardVideo();
    }

    public static Yodo1AndroidNewSDK Instance;
}
