/*
 * Forwards account calls (login, changeAccount, logout, submitUser, getUser) to a native Java
 * singleton. Each method repeats the platform and null checks, so off Android, or when no instance
 * was fetched, calls do nothing and getUser gives an empty string. Results of login, changeAccount
 * and logout are not returned: they come back later by message to the GameObject and method named
 * in the call.
 */
using UnityEngine;

namespace ElviRio
{
	/// <summary>
	/// Static wrapper over the native account singleton. Off Android every call does nothing.
	/// </summary>
	public class ElviRioForAndroid {

		private static AndroidJavaObject androidJO;

		static ElviRioForAndroid ()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				// The class handle is released when this block ends, but the instance read from
				// its static field stays in androidJO for all later calls.
				using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Account"))
				{
					androidJO = jc.GetStatic<AndroidJavaObject>("instance");
				}
			}
		}

		public static void login(int loginType, string extra, string gameObjectName, string callbackName)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (androidJO != null) {
					androidJO.Call("login",new object[4] { loginType, extra, gameObjectName, callbackName });
				}
			}
		}

		public static void changeAccount(int loginType, string extra, string gameObjectName, string callbackName)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (androidJO != null) {
					androidJO.Call("changeAccount",new object[4] { loginType, extra, gameObjectName, callbackName });
				}
			}
		}

		public static void logout(string gameObjectName, string callbackName)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (androidJO != null) {
					androidJO.Call("logout",new object[2] { gameObjectName, callbackName });
				}
			}
		}

		public static void submitUser(string jsonData)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (androidJO != null) {
					androidJO.Call("submitUser",new object[1] { jsonData });
				}
			}
		}

		public static string getUser()
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (androidJO != null) {
					return androidJO.Call<string>("getUser");
				}
			}
			return string.Empty;
		}
	}
}
