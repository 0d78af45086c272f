using UnityEngine;

/// <summary>
/// Static wrapper over the native community singleton. Off Android, or with no instance, every
/// method does nothing and nothing is called back.
/// </summary>
public class Yodo1CommunityForAndroid {

	private static AndroidJavaObject androidJO;

	static Yodo1CommunityForAndroid ()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Community"))
			{
				androidJO = jc.GetStatic<AndroidJavaObject>("instance");
			}
		}
	}

    /** open achievement */
	public static void achievementsOpen()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("achievementsOpen");
			}
		}
	}

    /**
	 * unlock achievement
	 * achievementStr : achievement name
	 */
	public static void achievementsUnlock(string achievementStr)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("achievementsUnlock",new object[1] { achievementStr });
			}
		}
	}


    /**
	 * unlock achievement,steps achievement
	 * achievementStr : achievement name
	 * step : step
	 */
	public static void achievementsUnlock(string achievementStr,int step)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				// step is boxed as an int, so the native overload that takes an int is used. Both
				// overloads share the native name achievementsUnlock.
				androidJO.Call("achievementsUnlock",new object[2] { achievementStr, step });
			}
		}
	}


    /**
	 * get achievement's steps
	 */
	public static void getAchievementSteps(string gameObjectName, string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("getAchievementSteps",new object[2] { gameObjectName, callbackName });
			}
		}
	}

    /** open leaderboards */
	public static void leaderboardOpen()
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
				androidJO.Call("leaderboardOpen");
			}
		}
	}

    /**
	 * submit score
	 * scoreId : leaderboard id
	 * score : user score
	 */
	public static void scoreUpdate(string scoreId,long score)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// score goes across as a Java long, so the native signature must take a long, not
				// an int.
				androidJO.Call("scoreUpdate",new object[2] { scoreId, score });
			}
		}
	}

    /**
	 * update cloud file. 
	 * SaveName : cloud file name
	 * SaveValue : cloud file data(string)
	 */
	public static void cloudSave(string SaveName,string SaveValue)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null) {
				// No callback is passed, so the outcome of the upload is not reported here.
				androidJO.Call("cloudSave",new object[2] { SaveName, SaveValue });
			}
		}
	}

    /**
	 * load cloud file
	 * name : cloud file name
	 * gameObjectName : Unity GameObject name
	 * callbackName : result callback method
	 */
	public static void cloudLoad(string name,string gameObjectName, string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if(androidJO != null)
			{
				// The loaded data arrives only through the named callback. Arguments go in this
				// order: file name, object, method.
				androidJO.Call("cloudLoad",new object[3] { name, gameObjectName, callbackName });
			}
		}
	}

    /**
	 * delete the specified file in cloud file
	 * fileName : cloud file name
	 */
	public static void cloudDelete(string fileName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// Like cloudSave, this takes no callback, so nothing reports whether the delete
				// happened.
				androidJO.Call("cloudDelete",new object[1] { fileName });
			}
		}
	}

    /**
	 * Activation code check.
	 * activationCode : Activation code
	 * gameObjectName: Unity GameObject name
	 * callbackName: Unity GameObject method name
	 */
	public static void verifyActivationcode(string activationCode,string gameObjectName, string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// The check result also comes back only through the named callback, never as a
				// return value.
				androidJO.Call("verifyActivationcode",new object[3] { activationCode, gameObjectName, callbackName });
			}
		}
	}

}
