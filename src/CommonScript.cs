using System.IO;
using UnityEngine;

public class CommonScript {

    // Opens the game's page in the phone's app store.
    public void rateUs() {

        Application.OpenURL("market://details?id=" + Application.identifier);
    }

    public void ShareImage(Texture2D texture) {

        string path = Path.Combine(Application.persistentDataPath, "share.png");
        File.WriteAllBytes(path, texture.EncodeToPNG());
        new NativeShare().AddFile(path).Share();
    }
}
