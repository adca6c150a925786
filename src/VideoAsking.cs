/*
 * Offers a rewarded video or the ad-removal purchase. watchVideo subscribes to
 * GoogleMobileAdsDemoScript.VideoDone and shows a video only when one is available, while
 * removeAds shows a full-screen ad unless ads are already removed and then starts the "removeads"
 * purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class VideoAsking : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void watchVideo() {
        ShowVideoAd();
    }

    public void removeAds()
    {
        if (LevelPreferences.removeAds == 0)
        {

            Ads_Script.current.ShowFullScreenAd();
        }
        UnityInAppsIntegration.THIS.PurchaseThisProduct("removeads");
    }

    public void RewardVideoAd()
    {
    }

    public void ShowVideoAd()
    {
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
        // Unsubscribes after the single callback, so each subscription handles one video.
        GoogleMobileAdsDemoScript.VideoDone -= rewardedEvent;

    }
}
