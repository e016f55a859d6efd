// Stand-in for the Android plugin com.bridadex.IxviRo (an ad, analytics and Google Play SDK; not
// rebuilt). It keeps its state in memory: an ad that is asked for closes at once, and its close
// message reaches the GameObject "IxviRo" on the next frame, as the plugin's UnitySendMessage would;
// questions answer the state they were set to; what is reported is recorded for the host and tests.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.bridadex
{
    public static class IxviRo
    {
        public class Reported
        {
            public string method; public object[] args;
            public override string ToString() { return method + "(" + string.Join(", ", args) + ")"; }
        }
        // Every call the game made, in order: screens, events, dimensions, scores, achievements, notifications, shares...
        public static readonly List<Reported> calls = new List<Reported>();
        // Remote settings (daily_gift, rewarded_ad_available...) that the host or a test sets.
        public static readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        // The cross-promotion line GetCrossPromotionAds answers ("count#destination#image#...").
        public static string crossPromotionAds = string.Empty;
        public static bool adsEnabled, consentAccepted, signedIn, bannerShowing, rated;
        public static bool rewardedWatchedToEnd = true;
        public static string language;
        public static int bannerPosition;

        static IxviRo() { Reset(); Engine.ResetHook += Reset; }
        public static void Reset()
        {
            calls.Clear(); properties.Clear(); crossPromotionAds = string.Empty;
            adsEnabled = true; consentAccepted = false; signedIn = false; bannerShowing = false; rated = false;
            rewardedWatchedToEnd = true; language = "en"; bannerPosition = 0;
        }
        public static IEnumerable<Reported> Calls(string method) { return calls.Where(c => c.method == method); }

        static void Send(string obj, string method, string arg = null) { Engine.SendMessageNextFrame(obj, method, arg); }

        internal static object Call(string method, object[] args, Type returns)
        {
            calls.Add(new Reported { method = method, args = args });
            switch (method)
            {
                case "OnLoaded": Send("IxviRo", "onAdLoadClosedResult"); break;
                case "OnWin": Send("IxviRo", "onAdWinClosedResult"); break;
                case "OnDie": Send("IxviRo", "onAdLoseClosedResult"); break;
                case "OnApplicationExit": Send("IxviRo", "onAdExitClosedResult"); break;
                case "ShowRewardedAd": Send("IxviRo", "onAdRewardedClosedResult", rewardedWatchedToEnd ? "true" : "false"); break;
                case "ShowGetCoinsAd": Send("IxviRo", "OnGetCoinsAdClosed", "true"); break;
                case "ShowMsgWithCB": Send((string)args[2], (string)args[3], "true"); break;
                case "InitGooglePlayServices": signedIn = true; Send("IxviRo", "onGPGLogin"); break;
                case "LogoutGooglePlayServices": signedIn = false; Send("IxviRo", "onGPGLogout"); break;
                case "SetAdsEnabled": adsEnabled = (bool)args[0]; break;
                case "Setapplicationlanguage": language = (string)args[0]; break;
                case "saveConsentAccepted": consentAccepted = (bool)args[0]; break;
                case "SetBannerPosition": bannerPosition = Convert.ToInt32(args[0]); break;
                case "HasRated": rated = true; break;
                case "IsAdsEnabled": return adsEnabled;
                case "Getapplicationlanguage": return language;
                case "isConsentAccepted": return consentAccepted;
                case "IsGooglePlayServicesConnected": return signedIn;
                case "IsBannerShowing": return bannerShowing;
                case "IsRewardedAdAvailableToShow":
                case "IsAdRewardAvailable":
                case "IsGetCoinsAvailable": return true;
                case "IsRateAvailable": return rated ? 0 : 1;
                case "GetIntProperty": return properties.TryGetValue((string)args[0], out object i) ? Convert.ToInt32(i) : args[1];
                case "GetStringProperty": return properties.TryGetValue((string)args[0], out object s) ? Convert.ToString(s) : args[1];
                case "getBXvalues": return args[0];
                case "GetCrossPromotionAds": return crossPromotionAds;
            }
            return JavaClasses.Plain(returns);
        }
    }
}
