/*
 * Drives the ad calls of the game's Android bridge through a scene frame and checks the log. The
 * log must hold both the Java side's line for the ad and the delegate lines the game prints for
 * the events that came back, while banner events must reach no delegate.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AdvertTests
{
    [Fact]
    public void InterstitialEventsReachTheGame()
    {
        string log = Scene.Run(Yodo1AndroidNewSDK.showInterstitialAd);
        Assert.Contains("UnityYodo1Advert: show interstitial", log);
        // The close event shows only after Engine.Update, inside Scene.Run, has delivered the
        // queued messages.
        Assert.Contains("InterstitialAdDelegate--adEvent:-----AdEventClose", log);
    }

    [Fact]
    public void IapInterstitialEventsReachTheGame()
    {
        string log = Scene.Run(Yodo1U3dAdvert.showIapInterstitialAd);
        Assert.Contains("UnityYodo1Advert: show iap interstitial", log);
        Assert.Contains("InterstitialAdDelegate--adEvent:-----AdEventShowSuccess", log);
    }

    [Fact]
    public void RewardVideoEventsReachTheGame()
    {
        string log = Scene.Run(Yodo1AndroidNewSDK.showVideoAd);
        Assert.Contains("UnityYodo1Advert: show reward video", log);
        // One video must give exactly three delegate lines, so an event added or lost changes the
        // count.
        Assert.Equal(3, Regex.Matches(log, "RewardVideoDelegate").Count);
    }

    [Fact]
    public void NativeAdShowsOnceWhileOpenAndIsRemoved()
    {
        string log = Scene.Run(() =>
        {
            Yodo1AndroidNewSDK.showNativiedAd(1, 2, 30, 40);
            Yodo1AndroidNewSDK.showNativiedAd(5, 6, 70, 80);
            Yodo1AndroidNewSDK.hideNativiedAd();
            Yodo1AndroidNewSDK.hideNativiedAd();
        });
        // A second show while the first ad is open is ignored, so only position 1,2 and size 30x40
        // appear; likewise the second hide removes nothing.
        Assert.Single(Regex.Matches(log, "show native ad"));
        Assert.Contains("show native ad at 1,2 size 30x40", log);
        Assert.Single(Regex.Matches(log, "remove native ad"));
        Assert.Contains("NativeAdDelegate--adEvent:-----AdEventShowSuccess", log);
    }

    [Fact]
    public void BannerIsAlignedShownAndHiddenAndItsEventsReachNoDelegate()
    {
        string log = Scene.Run(() =>
        {
            Yodo1U3dAdvert.SetBannerAlign(Yodo1U3dConstants.BannerAdAlign.BannerAdAlignBottom);
            Yodo1U3dAdvert.ShowBanner();
            Yodo1U3dAdvert.HideBanner();
        });
        Assert.Contains("show banner, align " + (int)Yodo1U3dConstants.BannerAdAlign.BannerAdAlignBottom, log);
        Assert.Contains("UnityYodo1Advert: hide banner", log);
        // Banner events do reach Yodo1U3dSDKCallBackResult, but they are not turned into delegate
        // calls, so no adEvent line is logged.
        Assert.Contains("Yodo1U3dSDKCallBackResult", log);
        Assert.DoesNotContain("adEvent", log);
    }

    [Fact]
    public void ReadinessComesFromTheJavaSide()
    {
        // These run outside Scene.Run and read readiness from the Java side at once, with no
        // queued message.
        Assert.True(Yodo1U3dAdvert.VideoIsReady());
        Assert.True(Yodo1U3dAdvert.InterstitialIsReady());
    }
}
