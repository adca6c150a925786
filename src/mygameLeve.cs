using UnityEngine;
using UnityEngine.UI;



public class mygameLeve : MonoBehaviour {
    public Text levelText;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Shows one more than CurrentLvl.level, so 0 displays "1". It is rewritten every frame.
        levelText.text = (CurrentLvl.level + 1).ToString();

    }
}
