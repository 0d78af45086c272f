/// <summary>
/// Purchases over Yodo1PaymentForAndroid; the results go to the SDK's object and from there to the purchase delegate.
/// </summary>
public class Yodo1U3dPayment
{
    public static void purchase(string productId, Yodo1U3dConstants.PayType payType, string extra)
    {
        Yodo1PaymentForAndroid.purchase(productId, (int)payType, extra, Yodo1U3dSDK.SharedInstance.sdkGameObjectName, "Yodo1U3dSDKCallBackResult");
    }

    public static void sendGoods(string orderId)
    {
        Yodo1PaymentForAndroid.sendGoods(orderId);
    }
}
