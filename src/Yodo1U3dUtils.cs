/// <summary>
/// Device values, online parameters and the SDK's dialogs, over Yodo1UtilsForAndroid and Yodo1UIForAndroid.
/// </summary>
public class Yodo1U3dUtils
{
    /// <summary>
    /// The online parameter read as true or false; an unset or unreadable one is defaultValue.
    /// </summary>
    public static bool BoolParams(string key, bool defaultValue)
    {
        bool value;
        if (bool.TryParse(Yodo1UtilsForAndroid.getOnlineParameter(key), out value))
        {
            return value;
        }
        return defaultValue;
    }

    /// <summary>
    /// The online parameter; an unset one is defaultValue.
    /// </summary>
    public static string StringParams(string key, string defaultValue)
    {
        string value = Yodo1UtilsForAndroid.getOnlineParameter(key);
        if (string.IsNullOrEmpty(value))
        {
            return defaultValue;
        }
        return value;
    }

    public static string getDeviceId()
    {
        return Yodo1UtilsForAndroid.getDeviceId();
    }

    public static string GetPublishChannelCode()
    {
        return Yodo1UtilsForAndroid.getPublishChannelCode();
    }

    public static void ShowMoreGame()
    {
        Yodo1UIForAndroid.moreGame();
    }

    /// <summary>
    /// The answer, {"code":...}, comes back by message to the callback, a method of the behaviour.
    /// </summary>
    public static void exit(UnityEngine.MonoBehaviour behaviour, Yodo1U3dCallback.onResult callback)
    {
        Yodo1UIForAndroid.exit(behaviour.gameObject.name, callback.Method.Name);
    }
}
