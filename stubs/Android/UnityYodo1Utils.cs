// Stand-in of the SDK's Java class UnityYodo1Utils: the device's values and the online parameters
// come from this machine's environment, ANDROID_<NAME> (README lists them); an unset one is empty.
using System;

namespace Android
{
    public class UnityYodo1Utils
    {
        public static readonly UnityYodo1Utils instance = new UnityYodo1Utils();

        internal static string Setting(string name)
        {
            return Environment.GetEnvironmentVariable("ANDROID_" + name) ?? string.Empty;
        }

        public string getDeviceId() { return Setting("DEVICE_ID"); }

        public string getTalkingDataDeviceId() { return Setting("TALKINGDATA_DEVICE_ID"); }

        public string getConfigParameter(string key) { return Setting("CONFIG_" + key); }

        public string getPublishChannelCode() { return Setting("CHANNEL"); }

        public string getVersion() { return Setting("VERSION"); }

        public string getCountryCode() { return Setting("COUNTRY"); }

        public string getSIM() { return Setting("SIM"); }

        public string getOnlineConfigParams(string key) { return Setting("ONLINE_" + key); }
    }
}
