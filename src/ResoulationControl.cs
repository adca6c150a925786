/*
 * Scales the main camera's orthographic size once at start by 0.6 times the screen's
 * height-to-width ratio.
 */
using UnityEngine;



public class ResoulationControl : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        float referenceMultiplier = 0.6f;

        float currentAspectRatio = (float)Screen.height / Screen.width;

        float orthographicSize = Camera.main.orthographicSize;

        // A 1080x1920 portrait screen gives ratio 1.778 and multiplier about 1.067, so size 5
        // becomes about 5.33.
        float finalRatioMultiplier = referenceMultiplier * currentAspectRatio;

        float calculatedOrthographicSize = orthographicSize * finalRatioMultiplier;

        Camera.main.orthographicSize = calculatedOrthographicSize;


    }

    // Update is called once per frame

    void Update () {
		
	}
}
