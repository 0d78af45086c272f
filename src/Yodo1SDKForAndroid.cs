/*
 * Passes the game's configuration string to the Android plugin's initSDK method; off Android, or
 * without the plugin instance, initSdk does nothing.
 */
using UnityEngine;

public class Yodo1SDKForAndroid {
	
	private static AndroidJavaObject androidJO;

	static Yodo1SDKForAndroid ()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1SDK")) {
				androidJO = jc.GetStatic<AndroidJavaObject>("instance");
				
			}
		}
	}

	
	
	

	
	
	
	
	public static void initSdk(string config)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// The Java method name differs in letter case from the C# one.
				androidJO.Call("initSDK",new object[1] { config });
				
			}
		}
	}
	
	

}
