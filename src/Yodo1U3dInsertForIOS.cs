/*
 * Offers iOS interstitial calls, but SwitchFullScreenAd always returns false and
 * ShowInterstitialAd has no effect.
 */
using UnityEngine;

public class Yodo1U3dInsertForIOS
{
	public Yodo1U3dInsertForIOS()
	{
	}

	public static bool SwitchFullScreenAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
		return false;
	}

	public static void ShowInterstitialAd()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}
}
