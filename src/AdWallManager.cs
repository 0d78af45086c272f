using UnityEngine;

public class AdWallManager : MonoBehaviour {

    static int YODO1_ADWALL_DIANRU = 1;

    /**
     * 推广艾德广告
     */
    static int YODO1_ADWALL_ADER = 2;

    /**
     * 推广有米广告
     */
    static int YODO1_ADWALL_YOUMI = 3;

    /**
     * 秒点积分墙广告
     */
    static int YODO1_ADWALL_DM = 4;

    static int YODO1_ADWALL_IMMOB;

    // Use this for initialization
    public void Start()
    {

        DontDestroyOnLoad(this);

    }


    public static void showImmob()
    {
        Debug.Log("show immob");
        showAdWall(YODO1_ADWALL_IMMOB);
    }

    public static void showDianRu()
    {
        Debug.Log("show dianru");
        showAdWall(YODO1_ADWALL_DIANRU);
    }

    public static void showAder()
    {
        Debug.Log("show ader");
        showAdWall(YODO1_ADWALL_ADER);
    }

    public static void showYoumi()
    {
        Debug.Log("show youmi");
        showAdWall(YODO1_ADWALL_YOUMI);
    }

    public static void showDM()
    {
        Debug.Log("show DM");
        showAdWall(YODO1_ADWALL_DM);
    }

    /*
     * 花费云币
     */
    public static void costGold()
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jc.CallStatic("costGold", _Activity);
        }
#endif
    }

    static void showAdWall(int type)
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jc.CallStatic("showAdWall", _Activity, type);
        }
#endif
    }
}
