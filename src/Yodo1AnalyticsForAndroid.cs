/*
 * Forwards custom analytics events, with their properties already as JSON text, to a native
 * singleton fetched once; off Android or without that instance, events are dropped.
 */
using UnityEngine;

public class Yodo1AnalyticsForAndroid {

	private static AndroidJavaObject androidJO;

	static Yodo1AnalyticsForAndroid ()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Analytics"))
			{
				androidJO = jc.GetStatic<AndroidJavaObject>("instance");
			}
		}
	}

	public static void customEvent(string eventName, string jsonData)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				androidJO.Call("customEvent",new object[2] { eventName, jsonData });
			}
		}
	}

}
