/*
 * Drives the game's scripts through the stub engine with xUnit and reads results from preferences,
 * the active scene index, component fields and captured console output. The tests share static
 * state, including the object list, PlayerPrefs, CurrentLvl, PauselBool, AudioListener.volume and
 * UnityPurchasing.paid, so parallel runs are off and most tests begin by loading a scene. Helpers
 * build objects, capture printed output and pull the shown ad's kind from it, and each test chains
 * them with direct calls or SendMessage.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the host: it builds a scene's objects and sends them messages and clicks.
public class GameTests {

    // The home screen; only the run's first Start instantiates the ads prefab.
    static PlayTheGame Home() {
        // Loading scene 0 drops whatever earlier tests left, except objects kept by
        // DontDestroyOnLoad, and removeAds is reset so an earlier purchase cannot hide ads.
        SceneManager.LoadScene(0);
        LevelPreferences.removeAds = 0;
        // AddComponent sends no Awake in the stub, so these components stay unwoken; only a copy
        // made by Instantiate runs their Awake and Start.
        GameObject ads = new GameObject("ads");
        ads.AddComponent<Ads_Script>();
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        ads.AddComponent<UnityInAppsIntegration>();
        PlayTheGame home = Piece<PlayTheGame>();
        home.ads = ads;
        home.myaudi = new GameObject("music");
        home.rockyanimator = home.gameObject.AddComponent<Animator>();
        home.mytexture = new Texture2D(8, 8);
        // Sent by hand, and only after the fields are set, since the stub's AddComponent runs no
        // Start.
        home.gameObject.SendMessage("Start");
        return home;
    }

    static T Piece<T>(string tag = "Untagged") where T : Component, new() {
        GameObject piece = new GameObject(tag);
        piece.tag = tag;
        return piece.AddComponent<T>();
    }

    /// <summary>
    /// Swaps Console.Out, where the stub's Debug.Log writes, so the returned text holds every line
    /// the call logs.
    /// </summary>
    static string Log(Action click) {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        click();
        Console.SetOut(console);
        return log.ToString();
    }

    /// <summary>
    /// Takes the capture of "Showing ... ad" on its first matching line: "Showing rewarded video
    /// ad" gives "rewarded video"; with no ad shown there is no match and the result is an empty
    /// string.
    /// </summary>
    static string Ad(string log) {
        return Regex.Match(log, "Showing (.*) ad").Groups[1].Value;
    }

    static int Scene() {
        return SceneManager.GetActiveScene().buildIndex;
    }

    /// <summary>
    /// Deletes any earlier share.png, so the file check proves this click wrote it, and expects the
    /// share log to name that path.
    /// </summary>
    static void AssertShares(Action click) {
        string png = Path.Combine(Application.persistentDataPath, "share.png");
        File.Delete(png);
        Assert.Contains("Sharing " + png, Log(click));
        Assert.True(File.Exists(png));
    }

    [Fact]
    public void HomeStartsStillAndPlayStartsTheAnimation() {
        PlayTheGame home = Home();
        // Counted after the first Start, so the check below proves that a second Start makes no
        // new ads copy.
        int copies = GameObject.FindObjectsOfType<Ads_Script>().Length;
        home.rockyanimator.enabled = true;
        home.gameObject.SendMessage("Start");
        Assert.False(home.rockyanimator.enabled);
        Assert.Equal(copies, GameObject.FindObjectsOfType<Ads_Script>().Length);
        home.OnClickedToPlay();
        Assert.True(home.rockyanimator.enabled);
        home.OnMenuButtonClick();
        Assert.Equal(2, Scene());
    }

    /// <summary>
    /// Even mylvl 4 expects the rewarded video, odd 5 the interstitial, and 4 with ads removed
    /// none, which Ad reports as an empty string; every row still opens scene 22.
    /// </summary>
    [Theory]
    [InlineData(4, 0, "rewarded video")]
    [InlineData(5, 0, "interstitial")]
    [InlineData(4, 1, "")]
    public void AfterRockyTheLevelsOpenWithTheAdOfMylvlsParity(int mylvl, int removeAds, string ad) {
        PlayTheGame home = Home();
        CurrentLvl.mylvl = mylvl;
        LevelPreferences.removeAds = removeAds;
        LevelPreferences.levelsActive = 0;
        string log = Log(home.EventToPlayAfterRocky);
        Assert.Equal(ad, Ad(log));
        Assert.Equal(1, LevelPreferences.levelsActive);
        Assert.Equal(22, Scene());
    }

    [Fact]
    public void RateShareAndRemoveAds() {
        PlayTheGame home = Home();
        Assert.Contains("market://details?id=" + Application.identifier, Log(home.onRateButtonClicked));
        AssertShares(home.OnShareButtonclicked);
        // With paid false the stub store declines and removeAds stays 0; with paid set, the same
        // call reaches ProcessPurchase, which stores 1.
        home.removeAds();
        Assert.Equal(0, LevelPreferences.removeAds);
        UnityPurchasing.paid = true;
        home.removeAds();
        // Reset at once, since paid is static and would let later purchases through.
        UnityPurchasing.paid = false;
        Assert.Equal(1, LevelPreferences.removeAds);
    }

    [Fact]
    public void VolumeButtonMutesAndUnmutes() {
        PlayTheGame home = Home();
        home.spritemuted = new Sprite();
        home.spritevolume = new Sprite();
        Button button = Piece<Button>();
        button.image = button.gameObject.AddComponent<Image>();
        home.OnVolumeClicked(button);
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(home.spritemuted, button.image.sprite);
        // Back on the home screen, a new instance still knows the game is muted.
        PlayTheGame again = Home();
        // Only spritevolume is given, since this click must unmute; AudioListener.volume is static
        // and still 0 from the first click.
        again.spritevolume = home.spritevolume;
        again.OnVolumeClicked(button);
        Assert.Equal(1, AudioListener.volume);
        Assert.Same(home.spritevolume, button.image.sprite);
    }

    [Fact]
    public void ResolutionScriptsFitTheMainCamera() {
        SceneManager.LoadScene(1);
        Camera camera = Piece<Camera>("MainCamera");
        camera.gameObject.AddComponent<ResolationNew>();
        camera.gameObject.AddComponent<ResoulationControl>();
        camera.gameObject.SendMessage("Start");
        Assert.Equal(0.625f, camera.aspect);
        // 5 times 0.6 times 1920 over 1080 is about 5.3333, checked to four decimals.
        Assert.Equal(5 * 0.6 * 1920 / 1080, camera.orthographicSize, 4);
    }

    static void Touch(Component piece, GameObject other) {
        piece.gameObject.SendMessage("OnCollisionStay2D", new Collision2D(other));
    }

    /// <summary>
    /// Turning means the piece's flag is set and its animator holds the named direction bool as
    /// true.
    /// </summary>
    static bool Turns(Component piece, string way) {
        return piece.GetComponent<IsAChild>().IsColliderDoRotate && piece.GetComponent<Animator>().GetBool(way);
    }

    [Fact]
    public void PiecesTurnWhileTheyTouch() {
        SceneManager.LoadScene(3);
        GameObject circle = new GameObject("circle") { tag = "MainCircle" };
        GameObject wall = new GameObject("wall") { tag = "baseColliders" };
        RotateOnCollide[] pieces = new RotateOnCollide[4];
        for (int i = 0; i < 4; i++) {
            pieces[i] = Piece<RotateOnCollide>();
            pieces[i].gameObject.AddComponent<IsAChild>();
            pieces[i].gameObject.AddComponent<Animator>();
        }
        foreach (RotateOnCollide piece in pieces) {
            piece.gameObject.SendMessage("Start");
        }
        // Contacts run outwards from the MainCircle, each piece touching the one before; the
        // expected turns alternate right, left, right, and the piece touching only a baseColliders
        // wall is not turning.
        Touch(pieces[0], circle);
        Touch(pieces[1], pieces[0].gameObject);
        Touch(pieces[2], pieces[1].gameObject);
        Touch(pieces[3], wall);
        Assert.True(Turns(pieces[0], "RotateRight"));
        Assert.True(Turns(pieces[1], "RotateLeft"));
        Assert.True(Turns(pieces[2], "RotateRight"));
        Assert.False(pieces[3].GetComponent<IsAChild>().IsColliderDoRotate);
        // One exit, by the piece on the wall, is expected to leave all four stopped: animators off
        // and flags cleared.
        pieces[3].gameObject.SendMessage("OnCollisionExit2D", new Collision2D(wall));
        Assert.All(pieces, piece => Assert.False(piece.GetComponent<Animator>().enabled || piece.GetComponent<IsAChild>().IsColliderDoRotate));
    }

    /// <summary>
    /// Places the piece at the origin and the other straight above it, both at z 5, then returns
    /// where the piece is after the collision.
    /// </summary>
    static Vector3 Bump(distanceMeasure piece, GameObject other, float apart) {
        piece.transform.position = new Vector3(0, 0, 5);
        other.transform.position = new Vector3(0, apart, 5);
        piece.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        return piece.transform.position;
    }

    [Fact]
    public void AnOverlappingPieceGoesBackWhereItStarted() {
        distanceMeasure piece = Piece<CircleCollider2D>().gameObject.AddComponent<distanceMeasure>();
        piece.transform.position = new Vector3(1, 2, 3);
        piece.gameObject.SendMessage("Start");
        GameObject other = Piece<CircleCollider2D>().gameObject;
        // 0.7 apart is expected to send the piece back to x 1, y 2 with z 0, not its starting z of
        // 3, while 0.9 apart leaves it in place.
        Assert.Equal(new Vector3(1, 2), Bump(piece, other, 0.7f));
        Assert.Equal(new Vector3(0, 0, 5), Bump(piece, other, 0.9f));
        other.tag = "baseColliders";
        // Against a baseColliders object even 0.5 apart leaves the piece where it is.
        Assert.Equal(new Vector3(0, 0, 5), Bump(piece, other, 0.5f));
    }

    [Fact]
    public void LevelAndGameOverTexts() {
        mygameLeve level = Piece<mygameLeve>();
        level.levelText = level.gameObject.AddComponent<Text>();
        CurrentLvl.level = 4;
        level.gameObject.SendMessage("Update");
        Assert.Equal("5", level.levelText.text);
        gamedescriprtion over = Piece<gamedescriprtion>();
        over.gameovertext = over.gameObject.AddComponent<Text>();
        over.gameObject.SendMessage("Start");
        Assert.Contains(over.gameovertext.text, over.dec);
    }

    [Fact]
    public void FinishingALevelOpensTheCompleteScreen() {
        Home();
        SceneManager.LoadScene(5);
        LevelPreferences.levelsActive = 3;
        // Finishing from scene 5 sets mylvl to 5, raises levelsActive from 3 to 6 and shows the
        // interstitial; from scene 4, mylvl 4 brings the rewarded video and levelsActive stays 6.
        string log = Log(Piece<nextLvL>().goToNextLvl);
        Assert.Equal(5, CurrentLvl.mylvl);
        Assert.Equal(6, LevelPreferences.levelsActive);
        Assert.Equal(21, Scene());
        Assert.Equal("interstitial", Ad(log));
        SceneManager.LoadScene(4);
        log = Log(Piece<nextLvL>().goToNextLvl);
        Assert.Equal(4, CurrentLvl.mylvl);
        Assert.Equal(6, LevelPreferences.levelsActive);
        Assert.Equal("rewarded video", Ad(log));
    }

    [Fact]
    public void LevelCompleteButtons() {
        gamelevelupclickscontrol buttons = Piece<gamelevelupclickscontrol>();
        buttons.mytexture = new Texture2D(8, 8);
        AssertShares(buttons.OnShareButtonClickes);
        buttons.OnHomeButtonClick();
        Assert.Equal(0, Scene());
        buttons.OnMenuClicked();
        Assert.Equal(22, Scene());
        PauselBool.checkbool = true;
        CurrentLvl.mylvl = 7;
        // Restart is expected to clear the pause flag and open the scene whose index is mylvl,
        // here 7.
        buttons.OnRestartButtonClicked();
        Assert.False(PauselBool.checkbool);
        Assert.Equal(7, Scene());
    }

    [Fact]
    public void RewardedVideoAndChartboostInterstitial() {
        Home();
        string log = Log(Piece<VideoAsking>().watchVideo);
        Assert.Equal("rewarded video", Ad(log));
        Assert.Single(Regex.Matches(log, "Nothing to show"));
        TestScript test = Piece<TestScript>();
        test.gameObject.SendMessage("Awake");
        Assert.Contains("Chartboost", Log(test.showInterstitial));
        // The stub's showInterstitial uses the cached ad up, so with no new cache the second call
        // is expected to log no Chartboost line.
        Assert.DoesNotContain("Chartboost", Log(test.showInterstitial));
    }
}
