// Stand-in of Unity's Java class UnityPlayer, as the game's activity extends it: the current activity,
// the messages to the engine, and the analytics and ad-wall calls, which it prints (an analytics and
// ad service, not rebuilt).
using System;
using System.Text.Json;
using UnityEngine;

namespace Android
{
    public class UnityPlayer
    {
        /// <summary>
        /// Here this is a plain object, whereas in Unity's Java class currentActivity holds the
        /// running Android Activity.
        /// </summary>
        public static object currentActivity = new object();

        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            Engine.Post(objectName, methodName, message);
        }

        internal static void Answer(string objectName, string methodName, object value)
        {
            UnitySendMessage(objectName, methodName, JsonSerializer.Serialize(value));
        }

        static void Print(string method, params object[] args)
        {
            Console.WriteLine("UnityPlayer: " + method + "(" + string.Join(", ", args) + ")");
        }

        public static void ApsalarStartSession(object activity, string apiKey, string apiSecret) { Print("ApsalarStartSession", apiKey, apiSecret); }

        public static void ApsalarReStartSession(object activity, string apiKey, string apiSecret) { Print("ApsalarReStartSession", apiKey, apiSecret); }

        public static void ApsalarEndSession(object activity) { Print("ApsalarEndSession"); }

        public static void ApsalarEvent(object activity, string eventName) { Print("ApsalarEvent", eventName); }

        public static void ApsalarEventWithArg(object activity, string eventName, string argName, string argValue) { Print("ApsalarEventWithArg", eventName, argName, argValue); }

        public static void ApsalarEventWithAttrs(object activity, string eventName, string argName, string argValue, string argName2, string argValue2)
        {
            Print("ApsalarEventWithAttrs", eventName, argName, argValue, argName2, argValue2);
        }

        public static void ApsalarEventWithAttrs(object activity, string eventName, string argName, string argValue, string argName2, string argValue2, string argName3, string argValue3)
        {
            Print("ApsalarEventWithAttrs", eventName, argName, argValue, argName2, argValue2, argName3, argValue3);
        }

        public static void ApsalarEventWithAttrs(object activity, string eventName, string argName, string argValue, string argName2, string argValue2, string argName3, string argValue3, string argName4, string argValue4)
        {
            Print("ApsalarEventWithAttrs", eventName, argName, argValue, argName2, argValue2, argName3, argValue3, argName4, argValue4);
        }

        public static void StartFlurrySession(object activity, string apiKey) { Print("StartFlurrySession", apiKey); }

        public static void beginUMtrack(object activity, string track) { Print("beginUMtrack", track); }

        /// <summary>An online parameter read as a bool.</summary>
        public static bool getConfigParam(object activity, string param)
        {
            return UnityYodo1Utils.instance.getOnlineConfigParams(param) == "true";
        }

        public static void showAdWall(object activity, int type) { Print("showAdWall", type); }

        public static void costGold(object activity) { Print("costGold"); }
    }
}
