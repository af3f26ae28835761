// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service that can't be had here.
// Not Google's code: a requested ad is loaded, ready to show, only while the device is online;
// each ad shown or hidden is logged, and a rewarded video reports its reward to its listeners when shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom,
    }

    public class Reward : EventArgs
    {
    }

    public abstract class Ad
    {
        protected bool requested;

        protected static bool Online
        {
            get { return Application.internetReachability != NetworkReachability.NotReachable; }
        }

        protected void Load()
        {
            requested = true;
        }

        /// <summary>
        /// This stub is ready as soon as a load is requested and the device is online. The real
        /// SDK's IsLoaded stays false until its asynchronous load finishes.
        /// </summary>
        public bool IsLoaded()
        {
            return requested && Online;
        }

        protected bool Play(string what)
        {
            if (!IsLoaded())
                return false;
            requested = false;
            Debug.Log(what + " ad shown");
            return true;
        }
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Debug.Log("banner ad shown");
        }

        public void Hide()
        {
            Debug.Log("banner ad hidden");
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            Play("interstitial");
        }

        public void Destroy()
        {
            requested = false;
        }
    }

    public class RewardBasedVideoAd : Ad
    {
        public static RewardBasedVideoAd Instance { get; private set; } = new RewardBasedVideoAd();

        internal static void Reset()
        {
            Instance = new RewardBasedVideoAd();
        }

        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Load();
        }

        public void Show()
        {
            if (Play("rewarded video") && OnAdRewarded != null)
                OnAdRewarded(this, new Reward());
        }
    }
}
