/*
 * Hands a share request to the Android plugin, which sends the result back to the named object and
 * callback; off Android it does nothing.
 */
using UnityEngine;

public class Yodo1ShareForAndroid {

	private static AndroidJavaObject androidJO;

	static Yodo1ShareForAndroid ()
	{

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Share"))
			{
				androidJO = jc.GetStatic<AndroidJavaObject>("instance");
			}
		}
	}

	
	
	/**
	 * social share
	 */
	public static void share(string param,string gameObjectName,string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// The object name and callback name are sent ahead of param, not in the C#
				// parameter order.
				androidJO.Call("share",new object[3] { gameObjectName, callbackName, param });
			}
		}
	}

}
