using UnityEngine;

// Kept in PlayerPrefs, so progress and a bought ad removal last.
public class LevelPreferences {

    public static int levelsActive {
        get { return PlayerPrefs.GetInt("levelsActive"); }
        set { PlayerPrefs.SetInt("levelsActive", value); }
    }

    public static int removeAds {
        get { return PlayerPrefs.GetInt("removeAds"); }
        set { PlayerPrefs.SetInt("removeAds", value); }
    }
}
