/*
 * Moves on from a finished level. It stores the current build index in CurrentLvl.mylvl, raises
 * LevelPreferences.levelsActive to unlock the next index, requests scene loads and shows an ad
 * chosen by the level's parity. The video helpers fall back to a full-screen ad when no rewarded
 * video is ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class nextLvL : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void goToNextLvl() {

        Scene myscene = SceneManager.GetActiveScene();

        SceneManager.LoadScene(myscene.buildIndex + 1);
        CurrentLvl.mylvl = myscene.buildIndex;

        // Only ever raises the unlock count: leaving build index 5 with levelsActive 4 sets it to
        // 6, while a value of 8 stays.
        if (LevelPreferences.levelsActive < myscene.buildIndex + 1) {

            LevelPreferences.levelsActive = myscene.buildIndex + 1;


        }

        SceneManager.LoadScene(21);
        Debug.Log(CurrentLvl.mylvl);

        // mylvl holds the index just left, so an even index tries a rewarded video and an odd one
        // shows a full-screen ad.
        if (CurrentLvl.mylvl % 2 == 0)
        {
            Debug.Log("ready to show video ads");
            ShowVideoAd();
        }
        else {
            Debug.Log("ready to show video ads");
            Ads_Script.current.ShowFullScreenAd();
        }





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
        GoogleMobileAdsDemoScript.VideoDone -= rewardedEvent;

    }

}
