/*
 * Checks what a scene start leaves behind: one test reads the start log and SDK singletons for the
 * submitted player, JSON config and channel name, the other finds splash advert events in the log;
 * neither test starts the scene itself.
 */
using System.Text.Json;
using Android;
using Xunit;

public class StartTests
{
    [Fact]
    public void SceneInitialisesTheSdkAndSubmitsThePlayer()
    {
        Assert.Contains("UnityYodo1Account: user {\"playerId\":\"device-1\"}", Scene.startLog);
        JsonElement config = JsonDocument.Parse(UnityYodo1SDK.instance.config).RootElement;
        Assert.Equal("YOUR_APP_KEY", config.GetProperty("appKey").GetString());
        Assert.Equal("YOUR_REGION_CODE", config.GetProperty("regionCode").GetString());
        // The config stores gameType as the enum's integer, so the cast compares numbers.
        Assert.Equal((int)Yodo1U3dConstants.GameType.OFFLINE, config.GetProperty("gameType").GetInt32());
        Assert.Equal("CMCC", Yodo1AndroidNewSDK.Instance.t_ChannelName);
    }

    [Fact]
    public void SplashEventsOfTheStartReachTheGame()
    {
        Assert.Contains("UnityYodo1Advert: show splash", Scene.startLog);
        Assert.Contains("SplashAdvertDelegate--adEvent:-----AdEventShowSuccess", Scene.startLog);
        Assert.Contains("SplashAdvertDelegate--adEvent:-----AdEventClose", Scene.startLog);
    }
}
