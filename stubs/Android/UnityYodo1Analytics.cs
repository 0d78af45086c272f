// Stand-in of the SDK's Java class UnityYodo1Analytics, an analytics service that is not rebuilt: it
// prints each event it is given.
using System;

namespace Android
{
    public class UnityYodo1Analytics
    {
        public static readonly UnityYodo1Analytics instance = new UnityYodo1Analytics();

        public void customEvent(string eventName, string jsonData) { Console.WriteLine("UnityYodo1Analytics: event " + eventName + " " + jsonData); }
    }
}
