/*
 * Holds static banner controls for iOS: a switch query and calls to add, remove, show and hide the
 * ad view. On every platform the iPhone branches contain no statements, so SwitchBannerAd returns
 * false and the other methods return without any effect.
 */
using UnityEngine;

public class Yodo1U3dBannerForIOS
{
	public Yodo1U3dBannerForIOS()
	{
	}

	public static bool SwitchBannerAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
		return false;
	}

	public static void AddAdView(Yodo1U3dConstants.BannerAdAlign align)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}

	public static void RemoveAdView()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}

	public static void ShowAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}

	public static void HideAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}
}
