// Stand-in of the SDK's Java class UnityYodo1UI, the device's dialogs, pages and notifications (not
// rebuilt): it keeps the notifications set, prints what it shows, and its player confirms every
// dialog with the first button: {"code":1}.
using System;
using System.Collections.Generic;

namespace Android
{
    public class UnityYodo1UI
    {
        public static readonly UnityYodo1UI instance = new UnityYodo1UI();

        public readonly Dictionary<string, string> notifications = new Dictionary<string, string>();

        public void pushNotification(string notificationKey, string notificationId, string alertTime, string title, string msg)
        {
            notifications[notificationKey + "/" + notificationId] = alertTime + " " + title + ": " + msg;
        }

        public void cancelNotification(string notificationKey, string notificationId) { notifications.Remove(notificationKey + "/" + notificationId); }

        public bool isCaptureSupported() { return true; }

        public void showRecordVideo() { Console.WriteLine("UnityYodo1UI: record video"); }

        public bool hasMoreGame() { return true; }

        public void moreGame() { Console.WriteLine("UnityYodo1UI: show more games"); }

        public void openReviewPage(string url) { Console.WriteLine("UnityYodo1UI: review page " + url); }

        public void exit(string objName, string callbackMethod)
        {
            Console.WriteLine("UnityYodo1UI: exit dialog");
            UnityPlayer.Answer(objName, callbackMethod, new { code = 1 });
        }

        public void showAlert(string title, string message, string positiveButton, string negativeButton, string neutralButton, string objName, string callbackMethod)
        {
            Console.WriteLine("UnityYodo1UI: alert " + title + ": " + message + " [" + positiveButton + "|" + negativeButton + "|" + neutralButton + "]");
            UnityPlayer.Answer(objName, callbackMethod, new { code = 1 });
        }
    }
}
