// Stand-in of the SDK's Java class UnityYodo1SDK: it keeps the init config and, as the SDK does
// when it starts, shows the splash ad, whose events go to the object and method the config names.
using System;
using System.Text.Json;

namespace Android
{
    public class UnityYodo1SDK
    {
        public static readonly UnityYodo1SDK instance = new UnityYodo1SDK();

        public string config;

        public void initSDK(string config)
        {
            this.config = config;
            Console.WriteLine("UnityYodo1SDK: init " + config);
            using (JsonDocument document = JsonDocument.Parse(config))
            {
                JsonElement root = document.RootElement;
                UnityYodo1Advert.instance.showSplashAd(root.GetProperty("gameObjectName").GetString(), root.GetProperty("callbackName").GetString());
            }
        }
    }
}
