/*
 * Exposes static video-ad queries and a show call for iOS, but on every platform HasAdVideo and
 * SwitchAdVideo return false and ShowAdVideo does nothing.
 */
using UnityEngine;

public class Yodo1U3dAdVideoForIOS
{
	public Yodo1U3dAdVideoForIOS()
	{
	}

	public static bool HasAdVideo()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
		return false;
	}

	public static bool SwitchAdVideo()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
		return false;
	}

	public static void ShowAdVideo(string gameObjectName, string methodName)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}
}
