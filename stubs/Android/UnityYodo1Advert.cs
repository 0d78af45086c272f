// Stand-in of the SDK's Java class UnityYodo1Advert, an ad service that is not rebuilt: every ad is
// ready; it prints what it shows and answers with the ad's events to the object and method handed in.
using System;

namespace Android
{
    public class UnityYodo1Advert
    {
        // The result flags and ad events that Yodo1U3dSDK reads.
        const int FLAG_INTERSTITIAL = 2001, FLAG_SPLASH = 2002, FLAG_VIDEO = 2003, FLAG_NATIVE = 2004, FLAG_BANNER = 2006;
        const int CLOSE = 0, SHOW_SUCCESS = 1, FINISH = 2;

        public static readonly UnityYodo1Advert instance = new UnityYodo1Advert();

        int bannerAlign;

        void Show(string ad, int flag, string gameObjectName, string callbackName, params int[] adEvents)
        {
            Console.WriteLine("UnityYodo1Advert: show " + ad);
            foreach (int adEvent in adEvents)
            {
                UnityPlayer.Answer(gameObjectName, callbackName, new { resulType = flag, code = adEvent });
            }
        }

        public void showSplashAd(string gameObjectName, string callbackName) { Show("splash", FLAG_SPLASH, gameObjectName, callbackName, SHOW_SUCCESS, CLOSE); }

        public void showInterstitialAd(string gameObjectName, string callbackName) { Show("interstitial", FLAG_INTERSTITIAL, gameObjectName, callbackName, SHOW_SUCCESS, CLOSE); }

        public void showIapInterstitialAd(string gameObjectName, string callbackName) { Show("iap interstitial", FLAG_INTERSTITIAL, gameObjectName, callbackName, SHOW_SUCCESS, CLOSE); }

        public void showVideoAd(string gameObjectName, string callbackName) { Show("reward video", FLAG_VIDEO, gameObjectName, callbackName, SHOW_SUCCESS, FINISH, CLOSE); }

        public void showBannerAd(string gameObjectName, string callbackName) { Show("banner, align " + bannerAlign, FLAG_BANNER, gameObjectName, callbackName, SHOW_SUCCESS); }

        public void showNativeAd(string gameObjectName, float px, float py, float pw, float ph, string callbackName)
        {
            Show("native ad at " + px + "," + py + " size " + pw + "x" + ph, FLAG_NATIVE, gameObjectName, callbackName, SHOW_SUCCESS);
        }

        public void setBannerAlign(int align) { bannerAlign = align; }

        public void hideBanner() { Console.WriteLine("UnityYodo1Advert: hide banner"); }

        public void removeNativeAd() { Console.WriteLine("UnityYodo1Advert: remove native ad"); }

        public bool videoAdIsLoaded() { return true; }

        public bool interstitialIsReady() { return true; }
    }
}
