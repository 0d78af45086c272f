/*
 * Forwards in-app purchase calls to a Java object that is fetched from the Android plugin's static
 * instance field when the class is first used. Unlike the other wrappers, it also calls init on
 * that object straight away, so the Java side is set up before the first purchase or query. Off
 * Android, or when the instance could not be fetched, every method does nothing and getPayTypeList
 * returns null.
 */
using UnityEngine;
using System;

public class Yodo1PaymentForAndroid {

	private static AndroidJavaObject androidJO;

	static Yodo1PaymentForAndroid ()
	{

		if (Application.platform == RuntimePlatform.Android)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.valdedor.android.sdk.unity.UnityYodo1Payment"))
			{
				androidJO = jc.GetStatic<AndroidJavaObject>("instance");
				if (androidJO != null) {
					androidJO.Call("init");
				}
			}
		}
	}
		/**
	 * IAP 
	 * productId : product ID
	 * payType : IAP pay type
	 * extra : params
	 * gameObjectName : Unity Object name
	 * callbackName : Unity result method name
	 */
	public static void purchase(string productId,int payType,string extra,string gameObjectName, string callbackName) {

        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// Arguments go over as boxed objects in this order, and results come back to the
				// named object and callback method rather than as a return value.
				androidJO.Call("purchase",new object[5] { productId, payType, extra, gameObjectName, callbackName });
			}
		}
	}

    /**
	 * send IAP SUCCESS to Community
	 */
	public static void sendGoods(string orderId)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if(androidJO != null)
			{
				androidJO.Call("sendGoods",new object[1] { orderId });
			}
		}
	}

    /**
	 * query all IAP product info from Community
	 */
	public static void requestProductData(string gameObjectName,string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				androidJO.Call("requestProductData",new object[2] { gameObjectName, callbackName });
			}
		}
	}

    /**
	 * query the specified IAP product info from Community
	 * productId : product id
	 */
	public static void requestProductData(string productId,string gameObjectName,string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				// This calls the same Java method name as the two-argument overload, but the extra
				// productId argument makes the call select the Java method that takes three
				// parameters.
				androidJO.Call("requestProductData",new object[3] { productId , gameObjectName, callbackName });
			}
		}
	}

    /**
	 * query player purchases
	 */
	public static void restorePurchases(string gameObjectName,string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null)
			{
				androidJO.Call("restorePurchases",new object[2] { gameObjectName, callbackName });
			}
		}
	}

    /**
	 * query onhand MO to server
	 */
	public static void queryLossOrder(string gameObjectName,string callbackName)
	{
        if (Application.platform == RuntimePlatform.Android)
        {
			if (androidJO != null) {
				androidJO.Call("queryLossOrder",new object[2] { gameObjectName, callbackName });
			}
		}
	}

    public static string getPayTypeList()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (androidJO != null)
            {
                return androidJO.Call<string>("getPayTypeList");
           }
        }

        // Returns null here rather than an empty string as the utility getters do, so callers must
        // check for null.
        return null;
    }

}
