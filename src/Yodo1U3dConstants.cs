/// <summary>
/// Integer codes shared with the native side, which are cast to or from int when calls are made and
/// results read, so each value must match that side.
/// </summary>
public class Yodo1U3dConstants
{
    public enum GameType
    {
        OFFLINE = 0,
    }

    public enum AdEvent
    {
        AdEventClose = 0,
        AdEventShowSuccess = 1,
        AdEventFinish = 2,
    }

    public enum PayStatus
    {
        PayFail = 0,
        PaySuccess = 1,
        PayCancel = 2,
    }

    public enum PayType
    {
        PayTypeChannel = 1,
        PayTypeSMS = 2,
    }

    public enum BannerAdAlign
    {
        BannerAdAlignTop = 1,
        BannerAdAlignBottom = 2,
    }
}
