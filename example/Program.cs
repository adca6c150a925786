// Does the engine's part for the home screen: builds its objects as the scene and prefabs
// hold them, starts it, then sends it each click named on the command line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject ads = new GameObject("ads");
ads.AddComponent<Ads_Script>();
ads.AddComponent<GoogleMobileAdsDemoScript>();
ads.AddComponent<UnityInAppsIntegration>();

GameObject home = new GameObject("home");
PlayTheGame play = home.AddComponent<PlayTheGame>();
play.ads = ads;
play.myaudi = new GameObject("music");
play.rockyanimator = home.AddComponent<Animator>();
play.mytexture = new Texture2D(256, 256);
play.spritemuted = new Sprite();
play.spritevolume = new Sprite();
Button volume = new GameObject("volume").AddComponent<Button>();
volume.image = volume.gameObject.AddComponent<Image>();

home.SendMessage("Start");
foreach (string click in args) {
    // Only OnVolumeClicked takes a parameter, the volume button.
    home.SendMessage(click, volume);
    Console.WriteLine(click + ": scene " + SceneManager.GetActiveScene().buildIndex + ", volume " + AudioListener.volume
        + ", levelsActive " + LevelPreferences.levelsActive + ", removeAds " + LevelPreferences.removeAds);
}
