using UnityEngine;

public class ResolationNew : MonoBehaviour {




	// Use this for initialization
	void Start () {

        // Forces the main camera to a fixed 0.625 width/height aspect whatever the screen shape.
        Camera.main.aspect =0.6250f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
