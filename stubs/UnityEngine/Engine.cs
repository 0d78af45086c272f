// Stand-in of the Unity engine as a player on Android: logging, the application, and the player loop
// that delivers the messages the Java side sends, as Unity does on the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
    }

    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static event Action quitting;

        /// <summary>Tells the quitting listeners; the process goes on.</summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            if (quitting != null)
            {
                quitting();
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public static class Engine
    {
        static readonly Queue<string[]> messages = new Queue<string[]>();

        internal static void Post(string objectName, string methodName, string message)
        {
            messages.Enqueue(new[] { objectName, methodName, message });
        }

        /// <summary>Runs frames until no message from the Java side is waiting.</summary>
        public static void Update()
        {
            while (messages.Count > 0)
            {
                string[] message = messages.Dequeue();
                GameObject target = GameObject.Find(message[0]);
                if (target != null)
                {
                    target.SendMessage(message[1], message[2]);
                }
            }
        }
    }
}
