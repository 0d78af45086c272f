/*
 * Wraps the Android plugin's UI object for local notifications, screen recording, the more-games
 * page, the review page, exit and alert dialogs. The C# names often differ from the Java methods
 * they reach: notificationPush calls pushNotification, and recordVideoBegin calls showRecordVideo.
 * Off Android, or without the plugin instance, the void methods do nothing and the boolean checks
 * return false.
 */
using UnityEngine;

public class Yodo1UIForAndroid
{

    private static AndroidJavaObject androidJO;

    static Yodo1UIForAndroid()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1UI"))
            {
                androidJO = jc.GetStatic<AndroidJavaObject>("instance");
            }
        }
    }



    /** notification push setting  notificationKey add config */
	public static void notificationPush(string notificationKey,string notificationId,string alertTime,string title,string msg)
	{

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				// All five values, including alertTime, are passed as strings, so the Java side
				// handles the time format.
				androidJO.Call("pushNotification",new object[5] { notificationKey, notificationId, alertTime, title, msg });
			}
		}
	}

    /** notification close */
	public static void notificationClose(string notificationKey,string notificationId)
	{

        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// Takes the same key and id pair that notificationPush sends first.
				androidJO.Call("cancelNotification",new object[2] { notificationKey, notificationId });
			}
		}
	}


    public static bool recordVideoIsSupported()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                // Reaches the Java method isCaptureSupported; the method also returns false when
                // not running on Android.
                return androidJO.Call<bool>("isCaptureSupported");
            }
        }

        return false;
    }

    public static void recordVideoBegin()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                androidJO.Call("showRecordVideo");
               
            }
        }
    }

    /** show more game ; is used to community moreGame and defaultMoreGame */
    public static void moreGame()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                androidJO.Call("moreGame");
            }
        }
    }

    public static bool hasMoreGame()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<bool>("hasMoreGame");
            }
        }
        return false;
    }

    /** open review page*/
    public static void reviewPageReturn(string url) {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null) {
                // The url is passed unchanged to openReviewPage.
                androidJO.Call("openReviewPage", new object[1] { url });
            }
        }
    }

    /** exit sdk activity & system service  */
    public static void exit(string objName, string callbackMethod) {

        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null) {
                // The exit outcome is reported to objName and callbackMethod rather than returned.
                androidJO.Call("exit", new object[2] { objName, callbackMethod });
            }
        }
    }

    /** show alert dialog */
	public static void showAlert(string title, string message, string positiveButton, string negativeButton, string neutralButton, string objName, string callbackMethod) {

        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// The three button labels come before the target object and method in the argument
				// array.
				androidJO.Call("showAlert", new object[7]{ title, message, positiveButton, negativeButton, neutralButton, objName, callbackMethod });
			}
		}
	}

}
