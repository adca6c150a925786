/*
 * Test hooks for ads. Awake caches a Chartboost interstitial for the default location,
 * showInterstitial shows it only when one is cached, and the other methods go through Ads_Script
 * for full-screen or rewarded video ads.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.UI;


public class TestScript : MonoBehaviour
{
    void Awake()
    {

        Chartboost.cacheInterstitial(CBLocation.Default);

    }





    void Start()
    {


    }

    public void showInterstitial()
    {
        Debug.Log("i am here....");

        if (Chartboost.hasInterstitial(CBLocation.Default))
        {

            Chartboost.showInterstitial(CBLocation.Default);


        }



    }

    public void showInterstitialAdmob()
    {

        Ads_Script.current.ShowFullScreenAd();
    }

    public void RewardVideoAd()
    {
    }

    public void ShowVideoAd()
    {
        // Unlike the other screens, nothing is shown when no rewarded video is available.
        if (Ads_Script.current.canShowRewardedVideoAd())
        {
            GoogleMobileAdsDemoScript.VideoDone += rewardedEvent;
            Ads_Script.current.ShowRewardedVideoAd();
        }
    }

    public void rewardedEvent(bool isdone)
    {

        Debug.Log("Nothing to show!!!");

        if (isdone)
        {
            RewardVideoAd();


        }
        GoogleMobileAdsDemoScript.VideoDone -= rewardedEvent;

    }
}
