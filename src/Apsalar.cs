using System;
using UnityEngine;

public static class Apsalar
{	
#pragma warning disable	
	public static bool enableEvents = true;
	
	public static void StartApsalarSession(string apiKey, string apiSecret)
	{
		if( enableEvents ) 
		{
#if UNITY_ANDROID && !UNITY_EDITOR
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			{
				var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jc.CallStatic("ApsalarStartSession", _Activity, apiKey, apiSecret);
			}
#endif
		}
	}

	public static void StartFlurrySession(string apiKey)
	{
#if UNITY_ANDROID && !UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("StartFlurrySession", _Activity, apiKey);
		}
#endif
	}

	public static void beginUMtrack(string Umtrack)
	{
#if UNITY_ANDROID && !UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("beginUMtrack", _Activity, Umtrack);
		}
#endif
	}

	public static bool getConfigParam(String onlineParam){
		#if UNITY_ANDROID  && !UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			var activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			return jc.CallStatic<bool>("getConfigParam", activity,onlineParam);
		}
		#else
		return false;
		#endif
	}
	
	public static void ApsalarEvent(string eventName)
	{
		if( enableEvents ) 
		{
#if UNITY_ANDROID && !UNITY_EDITOR
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			{
				var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jc.CallStatic("ApsalarEvent", _Activity, eventName);
			}
#endif
		}
	}
	
	public static void ApsalarEventWithArg(string eventName, string argName, string argValue)
	{
		if( enableEvents ) 
		{
#if UNITY_ANDROID && ! UNITY_EDITOR
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) 
			{
				var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");	
				jc.CallStatic("ApsalarEventWithArg", _Activity,eventName,argName,argValue);
			}
#endif
		}			
	}

	// Record events with two named attributes
	public static void ApsalarEventWithArg(string eventName, string argName, string argValue,
	                                       string argName2, string argValue2)
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarEventWithAttrs", _Activity, eventName,argName,argValue,argName2,argValue2);
		}
#endif
	}
	// Record events with three named attributes
	public static void ApsalarEventWithArg(string eventName, string argName, string argValue,
	                                       string argName2, string argValue2,
	                                       string argName3, string argValue3)
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarEventWithAttrs", _Activity, eventName,argName,argValue,argName2,argValue2,argName3,argValue3);
		}
#endif
	}
	// Record events with four named attributes
	public static void ApsalarEventWithArg(string eventName, string argName, string argValue,
	                                       string argName2, string argValue2,
	                                       string argName3, string argValue3,
	                                       string argName4, string argValue4)
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarEventWithAttrs", _Activity, eventName,argName,argValue,argName2,argValue2,argName3,argValue3,argName4,argValue4);
		}
#endif
	}

	public static void ApsalarStartSession(string apiKey, string apiSecret)
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarStartSession", _Activity, apiKey, apiSecret);
		}
#endif
	}

	public static void ApsalarReStartSession(string apiKey, string apiSecret)
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarReStartSession", _Activity, apiKey, apiSecret);
		}
#endif
	}

	public static void ApsalarEndSession()
	{
#if UNITY_ANDROID && ! UNITY_EDITOR
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			var _Activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jc.CallStatic("ApsalarEndSession", _Activity);
		}
#endif
	}

}
