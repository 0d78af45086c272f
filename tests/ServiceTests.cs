/*
 * Covers the community, share and UI services and the device values of the game's Android bridge.
 * Most tests run calls in a scene frame, then check both the state the Java-side stubs keep
 * (unlocked achievements, scores, shared texts, notifications) and the answers sent to the
 * Receiver object. Others set ANDROID_ variables through Scene.Set and read them back through the
 * bridge, setting back any that later tests rely on.
 */
using System.Collections.Generic;
using Android;
using UnityEngine;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void AchievementsOpenUnlockAndAnswerTheirSteps()
    {
        string log = Scene.Run(() =>
        {
            Yodo1CommunityForAndroid.achievementsOpen();
            Yodo1CommunityForAndroid.achievementsUnlock("first run");
            // Step increments add up, so 2 and 3 give {"distance":5}; the one-argument unlock is
            // kept as unlocked and adds no steps.
            Yodo1CommunityForAndroid.achievementsUnlock("distance", 2);
            Yodo1CommunityForAndroid.achievementsUnlock("distance", 3);
            Yodo1CommunityForAndroid.getAchievementSteps("Receiver", "OnResult");
        });
        Assert.Contains("UnityYodo1Community: show achievements", log);
        Assert.Contains("first run", UnityYodo1Community.instance.unlocked);
        // There is only one answer, because the calls before getAchievementSteps send nothing to
        // Receiver.
        Assert.Equal(new[] { "{\"distance\":5}" }, Scene.Answers(log));
    }

    [Fact]
    public void LeaderboardOpensAndTakesTheScore()
    {
        string log = Scene.Run(() =>
        {
            Yodo1CommunityForAndroid.leaderboardOpen();
            // The score, 12,000,000,000, is beyond int's range, so this checks the long arrives
            // whole.
            Yodo1CommunityForAndroid.scoreUpdate("best", 12000000000L);
        });
        Assert.Contains("UnityYodo1Community: show leaderboard", log);
        Assert.Equal(12000000000L, UnityYodo1Community.instance.scores["best"]);
    }

    [Fact]
    public void CloudLoadAnswersWhatWasSavedUntilDeleted()
    {
        string log = Scene.Run(() =>
        {
            Yodo1CommunityForAndroid.cloudSave("slot", "level=4");
            Yodo1CommunityForAndroid.cloudLoad("slot", "Receiver", "OnResult");
            Yodo1CommunityForAndroid.cloudDelete("slot");
            Yodo1CommunityForAndroid.cloudLoad("slot", "Receiver", "OnResult");
        });
        // Load answers the saved text, and after cloudDelete the same slot answers an empty string
        // rather than nothing.
        Assert.Equal(new[] { "level=4", "" }, Scene.Answers(log));
    }

    [Fact]
    public void ActivationCodeIsRefused()
    {
        string log = Scene.Run(() => Yodo1CommunityForAndroid.verifyActivationcode("ABCD-1234", "Receiver", "OnResult"));
        // The verification answer for this code is {"code":0}.
        Assert.Equal(new[] { "{\"code\":0}" }, Scene.Answers(log));
    }

    [Fact]
    public void ShareIsAnswered()
    {
        string log = Scene.Run(() => Yodo1ShareForAndroid.share("my score", "Receiver", "OnResult"));
        Assert.Contains("my score", UnityYodo1Share.instance.shared);
        // The share stub keeps the text and answers {"code":1} to the object and method handed in.
        Assert.Equal(new[] { "{\"code\":1}" }, Scene.Answers(log));
    }

    [Fact]
    public void UiCallsReachTheJavaSide()
    {
        // These calls need no Scene.Run: their effect is in the stub's state as soon as they
        // return.
        Yodo1UIForAndroid.notificationPush("daily", "1", "20:00", "Come back", "Snow is fresh");
        // The stub keys a notification by key and id joined with a slash, and stores time, title
        // and message in one string.
        Assert.Equal("20:00 Come back: Snow is fresh", UnityYodo1UI.instance.notifications["daily/1"]);
        Yodo1UIForAndroid.notificationClose("daily", "1");
        // Closing with the same key and id removes it, leaving the dictionary empty.
        Assert.Empty(UnityYodo1UI.instance.notifications);
        Assert.True(Yodo1UIForAndroid.recordVideoIsSupported());
        Assert.True(Yodo1UIForAndroid.hasMoreGame());
        string log = Scene.Run(() =>
        {
            Yodo1UIForAndroid.recordVideoBegin();
            Yodo1UIForAndroid.moreGame();
            Yodo1UIForAndroid.reviewPageReturn("market://details");
            // The alert stub confirms with the first button, so Receiver gets {"code":1}.
            Yodo1UIForAndroid.showAlert("Quit?", "Sure?", "Yes", "No", "Later", "Receiver", "OnResult");
        });
        Assert.Contains("UnityYodo1UI: record video", log);
        Assert.Contains("UnityYodo1UI: show more games", log);
        Assert.Contains("UnityYodo1UI: review page market://details", log);
        Assert.Contains("UnityYodo1UI: alert Quit?: Sure? [Yes|No|Later]", log);
        Assert.Equal(new[] { "{\"code\":1}" }, Scene.Answers(log));
    }

    [Fact]
    public void ExitShowsTheAdAndQuitsOnlyWhenConfirmed()
    {
        int quits = 0;
        System.Action quit = () => quits++;
        Application.quitting += quit;
        // This flag makes the exit path show an interstitial first; it is reset because
        // SkiGameManager.Instance is shared by all tests.
        SkiGameManager.Instance.m_isShowAd_Exit = true;
        string log = Scene.Run(Yodo1AndroidNewSDK.Instance.ShowExitGame);
        SkiGameManager.Instance.m_isShowAd_Exit = false;
        Assert.Contains("UnityYodo1Advert: show interstitial", log);
        Assert.Contains("UnityYodo1UI: exit dialog", log);
        // The exit dialog stub answers code 1, so the exit is confirmed and Application.Quit
        // raises quitting once; the process goes on.
        Assert.Equal(1, quits);

        // Code 0 sent straight to exitCallback leaves the count at 1, because a declined exit does
        // not quit.
        Scene.Run(() => UnityPlayer.UnitySendMessage(Yodo1AndroidNewSDK.Instance.gameObject.name, "exitCallback", "{\"code\":0}"));
        // quitting is a static event, so the counter is removed before later tests.
        Application.quitting -= quit;
        Assert.Equal(1, quits);
    }

    [Fact]
    public void MoreGamesShowOnlyOnOperatorChannels()
    {
        Assert.True(Yodo1AndroidNewSDK.isShowMoreGame());
        // On vivo, more games are off, while CMCC, set at load, turns them on, so CMCC is set back
        // before the show.
        Scene.Set("CHANNEL", "vivo");
        Assert.False(Yodo1AndroidNewSDK.isShowMoreGame());
        Scene.Set("CHANNEL", "CMCC");
        Assert.Contains("UnityYodo1UI: show more games", Scene.Run(Yodo1AndroidNewSDK.ShowMoreGame));
    }

    [Fact]
    public void DeviceValuesComeFromTheJavaSide()
    {
        Scene.Set("TALKINGDATA_DEVICE_ID", "td-1");
        Scene.Set("VERSION", "2.3.0");
        Scene.Set("COUNTRY", "CN");
        Scene.Set("SIM", "46000");
        Scene.Set("OPERATOR_CHANNEL_ID", "7");
        Assert.Equal("device-1", Yodo1UtilsForAndroid.getDeviceId());
        Assert.Equal("td-1", Yodo1UtilsForAndroid.getTalkingDataDeviceId());
        Assert.Equal("2.3.0", Yodo1UtilsForAndroid.getVersionName());
        Assert.Equal("CN", Yodo1UtilsForAndroid.getCountryCode());
        Assert.Equal("46000", Yodo1UtilsForAndroid.getSIM());
        // CHANNEL was set to CMCC by Scene.Load, so both the channel code and the channel name are
        // CMCC.
        Assert.Equal("CMCC", Yodo1UtilsForAndroid.getPublishChannelCode());
        Assert.Equal("CMCC", Yodo1AndroidNewSDK.getChannelName());
        Assert.Equal("7", Yodo1AndroidNewSDK.getChannelId());
    }

    [Fact]
    public void SettingsAndSwitches()
    {
        Scene.Set("CONFIG_GameId", "g-1");
        Scene.Set("ONLINE_Snow", "on");
        Assert.Equal("g-1", Yodo1UtilsForAndroid.getConfigParameter("GameId"));
        Assert.Equal("on", Yodo1UtilsForAndroid.getOnlineParameter("Snow"));
        // A switch is true for "on" and false for "off" or an unset parameter, whose value reads
        // as empty.
        Assert.True(Yodo1AndroidNewSDK.GetSwitchByKey("Snow"));
        Assert.Equal("on", Yodo1AndroidNewSDK.GetWsitchByKeyValue("Snow"));
        Scene.Set("ONLINE_Snow", "off");
        Assert.False(Yodo1AndroidNewSDK.GetSwitchByKey("Snow"));
        // Unsetting Snow keeps it from leaking into later tests.
        Scene.Set("ONLINE_Snow", null);
        Assert.False(Yodo1AndroidNewSDK.GetSwitchByKey("Snow"));
        Assert.Equal("", Yodo1AndroidNewSDK.GetWsitchByKeyValue("Snow"));
    }
}
