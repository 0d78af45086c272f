using System.Collections.Generic;

public class Yodo1U3dAnalytics
{
    /// <summary>
    /// The properties go across as JSON; null ones as an empty string.
    /// </summary>
    public static void customEvent(string eventName, Dictionary<string, object> properties)
    {
        string jsonData = string.Empty;
        if (properties != null)
        {
            jsonData = Yodo1JSON.JSONObject.Serialize(properties);
        }
        Yodo1AnalyticsForAndroid.customEvent(eventName, jsonData);
    }
}
