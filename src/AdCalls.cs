/*
 * Decides on each launch whether an interstitial should play, then shows one from AdMob or Unity
 * Ads. Awake increments a launch counter kept in PlayerPrefs and requests an AdMob interstitial
 * and a rewarded video. Start sets the "ShowAds" key to 1 on every third launch, initialises Unity
 * Ads, caches a Chartboost interstitial and loads a banner. Update polls that key each frame, and
 * whichever show path succeeds resets it to 0.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdCalls : MonoBehaviour {

    public bool isAdds =false;
    private int countAdds;
    public AdPosition intendedAdPosition = AdPosition.Top;
    /// <summary>
    /// Static, so every AdCalls shares one interstitial and one banner, and each request replaces
    /// the previous object.
    /// </summary>
    private static InterstitialAd interstitial;
    private static BannerView bannerView;
    public RewardBasedVideoAd rewardBasedVideo;
    public static bool isbanner;
    public static bool destroybanner;

    public string admobInt;
    public string admobBan;
    public string admobRev;
    int rand;
    public string UnityKey;

    public void RequestRewardBasedVideo()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, admobRev);
    }

    public void RequestBanner()
    {
        bannerView = new BannerView(admobBan, AdSize.Banner, intendedAdPosition);
        AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
    }


    public  void RequestInterstitial()
    {
        
            interstitial = new InterstitialAd(admobInt);
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
        
    }


    public void destroyBanner()
    {
        bannerView.Destroy();
    }

    public bool isRewardVideo()
    {
        // Shows only a video that has already loaded, then requests the next one straight away so
        // a later call can succeed; when nothing is loaded it returns false without waiting.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            RequestRewardBasedVideo();
            PlayerPrefs.SetInt("ShowAds",0);
            return true;
        }

        return false;
    }

    bool showAdmob()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
            PlayerPrefs.SetInt("ShowAds", 0);
            return true;
        }

        return false;
    }

    void Awake()
    {
        // The counter survives restarts: a stored 5 becomes 6 here, and Start reads the new value.
        PlayerPrefs.SetInt("count", PlayerPrefs.GetInt("count")+1);
        countAdds = PlayerPrefs.GetInt("count");
        
        PlayerPrefs.SetInt("ShowAds", 0);

        RequestInterstitial();
        RequestRewardBasedVideo();

    }

    void Start()
    {
        rand = Random.Range(0, 2);

        print(countAdds);

        // Counts of 3, 6, 9 and so on arm the ad, while a count of 4 leaves the key at 0.
        if (countAdds%3==0)
            {
            PlayerPrefs.SetInt("ShowAds", 1);
            print("Addds Caal");
            }
            
        else if (!isAdds)
        {
            PlayerPrefs.SetInt("ShowAds", 0);
        }

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(UnityKey, false);
        }

        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);


        RequestBanner();
    }

    void Update()
    {
        // The key stays 1 until an ad actually shows, so the attempt repeats every frame.
        if (PlayerPrefs.GetInt("ShowAds") == 1)
        {

            // Falls back to a Unity Ads video, once one is ready, when the AdMob interstitial has not
            // loaded yet.
            if (!showAdmob() && Advertisement.isReady())
            {
                Advertisement.Show();
                PlayerPrefs.SetInt("ShowAds", 0);
            }

        }
    }

}
