/*
 * Checks that analytics calls reach the Java side by reading the lines logged with each method
 * name and its arguments. It covers custom events, Apsalar sessions, and events with one to four
 * attribute pairs. It also covers the static enableEvents switch, Flurry and Umeng tracking,
 * online config flags, and the ad walls with their manager object.
 */
using UnityEngine;
using Xunit;

public class AnalyticsTests
{
    [Fact]
    public void CustomEventReachesTheJavaSide()
    {
        Assert.Contains("UnityYodo1Analytics: event level_up", Scene.Run(() => Yodo1AndroidNewSDK.EventWithJson("level_up", "4")));
    }

    [Fact]
    public void ApsalarSessions()
    {
        string log = Scene.Run(() =>
        {
            Apsalar.StartApsalarSession("key", "secret");
            // StartApsalarSession and ApsalarStartSession both log as ApsalarStartSession, so both
            // key pairs are looked for under that one name.
            Apsalar.ApsalarStartSession("key2", "secret2");
            Apsalar.ApsalarReStartSession("key3", "secret3");
            Apsalar.ApsalarEndSession();
        });
        Assert.Contains("UnityPlayer: ApsalarStartSession(key, secret)", log);
        Assert.Contains("UnityPlayer: ApsalarStartSession(key2, secret2)", log);
        Assert.Contains("UnityPlayer: ApsalarReStartSession(key3, secret3)", log);
        Assert.Contains("UnityPlayer: ApsalarEndSession()", log);
    }

    [Fact]
    public void ApsalarEventsWithOneToFourAttributes()
    {
        string log = Scene.Run(() =>
        {
            Apsalar.ApsalarEvent("jump");
            // One attribute pair goes out as ApsalarEventWithArg, while two to four pairs go out
            // as ApsalarEventWithAttrs with every pair in order.
            Apsalar.ApsalarEventWithArg("crash", "by", "tree");
            Apsalar.ApsalarEventWithArg("buy", "item", "hat", "cost", "5");
            Apsalar.ApsalarEventWithArg("ride", "a", "1", "b", "2", "c", "3");
            Apsalar.ApsalarEventWithArg("end", "a", "1", "b", "2", "c", "3", "d", "4");
        });
        Assert.Contains("UnityPlayer: ApsalarEvent(jump)", log);
        Assert.Contains("UnityPlayer: ApsalarEventWithArg(crash, by, tree)", log);
        Assert.Contains("UnityPlayer: ApsalarEventWithAttrs(buy, item, hat, cost, 5)", log);
        Assert.Contains("UnityPlayer: ApsalarEventWithAttrs(ride, a, 1, b, 2, c, 3)", log);
        Assert.Contains("UnityPlayer: ApsalarEventWithAttrs(end, a, 1, b, 2, c, 3, d, 4)", log);
    }

    [Fact]
    public void DisabledEventsSilenceTheGatedCalls()
    {
        // enableEvents is static and seen by every test, so it is set back to true after the run;
        // tests run one at a time, so no other test sees it false meanwhile.
        Apsalar.enableEvents = false;
        string log = Scene.Run(() =>
        {
            Apsalar.StartApsalarSession("key", "secret");
            Apsalar.ApsalarEvent("jump");
            Apsalar.ApsalarEventWithArg("crash", "by", "tree");
        });
        Apsalar.enableEvents = true;
        // With no UnityPlayer line at all, all three calls, session start included, were silenced.
        Assert.DoesNotContain("UnityPlayer", log);
    }

    [Fact]
    public void FlurryUmengAndConfigParam()
    {
        // Sets ANDROID_ONLINE_ShowAds, which the utils stub reads as the online parameter ShowAds.
        Scene.Set("ONLINE_ShowAds", "true");
        string log = Scene.Run(() =>
        {
            Apsalar.StartFlurrySession("flurry-key");
            Apsalar.beginUMtrack("track-1");
        });
        Assert.Contains("UnityPlayer: StartFlurrySession(flurry-key)", log);
        Assert.Contains("UnityPlayer: beginUMtrack(track-1)", log);
        Assert.True(Apsalar.getConfigParam("ShowAds"));
        // An unset parameter reads as an empty string, which gives false.
        Assert.False(Apsalar.getConfigParam("Unset"));
    }

    [Fact]
    public void AdWallsShowTheirTypeAndTheObjectIsKept()
    {
        string log = Scene.Run(() =>
        {
            AdWallManager.showImmob();
            AdWallManager.showDianRu();
            AdWallManager.showAder();
            AdWallManager.showYoumi();
            AdWallManager.showDM();
            AdWallManager.costGold();
        });
        // All five wall types, 0 to 4, must appear; the loop checks the types, not which call
        // logged which.
        for (int type = 0; type <= 4; type++)
        {
            Assert.Contains("UnityPlayer: showAdWall(" + type + ")", log);
        }
        Assert.Contains("UnityPlayer: costGold()", log);
        // The manager object is kept across scene loads, which the engine stub records as its
        // scene's name.
        Assert.Equal("DontDestroyOnLoad", GameObject.Find("AdWallManager").scene.name);
    }
}
