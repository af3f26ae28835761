/*
 * Keeps one ad controller alive across scene loads and passes ad results to whichever screen is
 * open. Awake keeps the first instance and destroys any later copy, and Start subscribes to the
 * reward event and preloads an interstitial and a rewarded video. The menu or gameplay calls
 * GarageLinker or GameplayLinker first. That call stores decvalue 1 or 2 and finds the MyMenu or
 * MyGameManager that later gets the not-available and success callbacks. ShowRewardBasedVideo
 * stores a reward code, and the reward handler turns that code into a grant.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    string bannerId = "banner";
    string interstitialId = "interstitial";
    string rewardedId = "rewarded";

    //members
    public int decvalue;
    MyMenu mmobj;
    MyGameManager gmobj;

    private static GoogleMobileAdsDemoScript _instance;
    BannerView bannerView;
    InterstitialAd interstitial;
    RewardBasedVideoAd rewardBasedVideo;
    int rewardval;

    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        RequestInterstitial();
        RequestRewardBasedVideo();
    }

    public void GarageLinker()
    {
        mmobj = (MyMenu)FindObjectOfType(typeof(MyMenu));
        decvalue = 1;
        // With NoADS at 1 no banner is made or shown; otherwise one banner is created on first use
        // and reused after that.
        if (PlayerPrefs.GetInt("NoADS") != 1)
        {
            if (bannerView == null)
            {
                bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
                bannerView.LoadAd(new AdRequest.Builder().Build());
            }
            bannerView.Show();
        }
    }

    public void GameplayLinker()
    {
        gmobj = (MyGameManager)FindObjectOfType(typeof(MyGameManager));
        decvalue = 2;
    }

    void RequestInterstitial()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    void RequestRewardBasedVideo()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), rewardedId);
    }

    public void ShowInterstitial()
    {
        if (PlayerPrefs.GetInt("NoADS") != 1 && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        // A fresh interstitial is requested on every call, whether or not one was shown, and the
        // old one is destroyed first.
        RequestInterstitial();
    }

    public void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    public void ShowRewardBasedVideo(int val)
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardval = val;
            rewardBasedVideo.Show();
        }
        else
        {
            // Before either linker has run, decvalue is 0 and no screen is told.
            if (decvalue == 1)
            {
                mmobj.AdNotAvailable();
            }
            else if (decvalue == 2)
            {
                gmobj.AdNotAvailable();
            }
            RequestRewardBasedVideo();
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Codes: 1 gives the 5000 cash reward, 2 to 16 a car reward step, and 17 double cash in
        // gameplay. Any other code grants nothing but still gets the success callback.
        if (rewardval == 1)
        {
            mmobj.Give5000Reward();
        }
        else if (rewardval >= 2 && rewardval <= 16)
        {
            mmobj.GiveCarRewardTime();
        }
        else if (rewardval == 17)
        {
            gmobj.DoublecashGiver();
        }

        if (decvalue == 1)
        {
            mmobj.SuccessRewFunc();
        }
        else if (decvalue == 2)
        {
            gmobj.SuccessRewFunc();
        }
        RequestRewardBasedVideo();
    }
}
