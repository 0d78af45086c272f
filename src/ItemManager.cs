using UnityEngine;

/// <summary>
/// The game's items: it takes the purchase results on Yodo1AndroidNewSDK.goCall.
/// </summary>
public class ItemManager : MonoBehaviour
{
    void Awake()
    {
        Instance = this;
        Yodo1AndroidNewSDK.goCall += PayCallback;
    }

    /// <summary>
    /// Listens for one result. A failed SMS purchase on vivo is bought again through the channel, and
    /// vivoCallBack listens again for that result.
    /// </summary>
    public void PayCallback(string msg)
    {
        Debug.Log("ItemManager PayCallback: " + msg);
        Yodo1AndroidNewSDK.goCall -= PayCallback;
        if (msg == Yodo1AndroidNewSDK.PAY_FAIL + ",vivo")
        {
            Yodo1AndroidNewSDK.Instance.vivoCallBack();
        }
    }

    public static ItemManager Instance;
}
