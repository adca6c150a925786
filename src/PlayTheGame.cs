/*
 * Runs the title screen. Its first Start in a run spawns the ads and audio prefabs as objects kept
 * across scene loads, and the buttons then start the intro animation, open scenes, show ads, start
 * the ad-removal purchase, share, rate or toggle sound. EventToPlayAfterRocky runs after the
 * intro. It shows an ad unless ads are removed, then loads scene 22. A rewarded video subscribes
 * to GoogleMobileAdsDemoScript.VideoDone before showing, and rewardedEvent unsubscribes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;






public class PlayTheGame : MonoBehaviour {


    public GameObject ads;
    public GameObject myaudi;

    public Animator rockyanimator;

    public Texture2D mytexture;

    private static bool muted = false;

    /// <summary>
    /// Static, so the persistent ad and audio objects are spawned once per run rather than on every
    /// visit to this scene.
    /// </summary>
    static bool first = false;

    public Sprite spritemuted;
    public Sprite spritevolume;

    // Use this for initialization
    void Start () {


        // Off until OnClickedToPlay enables it, so the intro animation waits for the play button.
        rockyanimator.enabled = false;

        if (!first) {

            DontDestroyOnLoad(Instantiate(ads));

            DontDestroyOnLoad(Instantiate(myaudi));

            first = true;
            muted = false;
        }
	}
	
	// Update is called once per frame
	void Update () {

        if (muted) {


        }
        if (!muted)
        {

        }


    }

    public void OnClickedToPlay() {

        rockyanimator.enabled = true;



    }

    public void OnMenuButtonClick() {

        SceneManager.LoadScene(2);
    }

    public void EventToPlayAfterRocky() {
        Debug.Log("Clicked On Play button");
        // Makes sure the first level counts as unlocked; zero or negative becomes 1.
        if (LevelPreferences.levelsActive <= 0) {

            LevelPreferences.levelsActive = 1;
        }

        Debug.Log("ready to show " + (CurrentLvl.mylvl % 2) + LevelPreferences.removeAds);

        if (LevelPreferences.removeAds == 0) {

            Debug.Log("ready to show " + (CurrentLvl.mylvl % 2) + LevelPreferences.removeAds);
            // Even levels try a rewarded video and odd ones show a full-screen ad; mylvl 4 gives 4
            // % 2 == 0 and takes the video branch.
            if (CurrentLvl.mylvl % 2 == 0)
            {
                Debug.Log("ready to show video ads");
                ShowVideoAd();
              
            }
            else
            {
                Debug.Log("ready to show video ads");
                Ads_Script.current.ShowFullScreenAd();
            }


        }

        SceneManager.LoadScene(22);
    }

    public void onRateButtonClicked() {

        if (LevelPreferences.removeAds == 0) {

            Ads_Script.current.ShowFullScreenAd();
        }

        new CommonScript().rateUs();
    }

    public void OnShareButtonclicked() {
        if (LevelPreferences.removeAds == 0) {

            Ads_Script.current.ShowFullScreenAd();
        }
        new CommonScript().ShareImage(mytexture);
    }

    public void removeAds()
    {
        if (LevelPreferences.removeAds == 0) {

            Ads_Script.current.ShowFullScreenAd();
        }
        UnityInAppsIntegration.THIS.PurchaseThisProduct("removeads");
    }



    public void RewardVideoAd()
    {
    }

    public void ShowVideoAd()
    {
        // Subscribes only when a video will actually be shown; otherwise a full-screen ad is shown
        // instead.
        if (Ads_Script.current.canShowRewardedVideoAd())
        {
            GoogleMobileAdsDemoScript.VideoDone += rewardedEvent;
            Ads_Script.current.ShowRewardedVideoAd();
        }
        else
        {
            Ads_Script.current.ShowFullScreenAd();
        }
    }

    public void rewardedEvent(bool isdone)
    {

        Debug.Log("Nothing to show!!!");

        if (isdone)
        {
            RewardVideoAd();


        }
        // Runs whether or not the video finished, so each subscription lasts for one callback.
        GoogleMobileAdsDemoScript.VideoDone -= rewardedEvent;

    }

    public void OnVolumeClicked(Button volumeButton) {


        if (muted) {
            muted = false;
            AudioListener.volume = 1;
            volumeButton.image.sprite = spritevolume;
        }
        else if(!muted){
            muted = true;
            AudioListener.volume = 0;
            volumeButton.image.sprite = spritemuted;
        }


    }
}
