// Stand-in of the SDK's Java class UnityYodo1Account behind ElviRioForAndroid, a sign-in service that
// is not rebuilt: it signs in with the type asked and keeps the submitted user.
using System;

namespace Android
{
    public class UnityYodo1Account
    {
        // The result flags and the success code that ElviRio reads.
        const int FLAG_LOGIN = 1001, FLAG_SWITCH = 1002, FLAG_LOGOUT = 1003, SUCCESS = 1;

        public static readonly UnityYodo1Account instance = new UnityYodo1Account();

        string user = string.Empty;

        public void login(int loginType, string extra, string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, new { resulType = FLAG_LOGIN, code = SUCCESS, type = loginType });
        }

        public void changeAccount(int loginType, string extra, string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, new { resulType = FLAG_SWITCH, code = SUCCESS, type = loginType });
        }

        public void logout(string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, new { resulType = FLAG_LOGOUT, code = SUCCESS });
        }

        public void submitUser(string jsonData)
        {
            Console.WriteLine("UnityYodo1Account: user " + jsonData);
            user = jsonData;
        }

        public string getUser() { return user; }
    }
}
