// Stand-in of the game's Java class AndroidTools: the operator's channel id, from ANDROID_OPERATOR_CHANNEL_ID.
namespace Android
{
    public class AndroidTools
    {
        public static int getOperatorChannelId(object activity)
        {
            int channelId;
            int.TryParse(UnityYodo1Utils.Setting("OPERATOR_CHANNEL_ID"), out channelId);
            return channelId;
        }
    }
}
