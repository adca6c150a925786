// Stand-in for the NativeShare plugin, the phone's share sheet: Share logs the files it would
// hand on.
using System.Collections.Generic;
using UnityEngine;

public class NativeShare {

    List<string> files = new List<string>();

    public NativeShare AddFile(string filePath) {
        files.Add(filePath);
        return this;
    }

    public void Share() {
        Debug.Log("Sharing " + string.Join(", ", files));
    }
}
