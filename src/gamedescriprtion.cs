/*
 * Shows one of six fixed lines on the game-over text, picked at random when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class gamedescriprtion : MonoBehaviour {


    public Text gameovertext;

    /// <summary>
    /// Start writes indices 0 to 5, so the array needs at least six entries.
    /// </summary>
    public string[] dec = new string[6];
    // Use this for initialization
    void Start () {
       

        dec[0] = "What if you’re not good enough?";
        dec[1] = "Maybe you should try another game. You might not be good at that one.";
        dec[2] = "Someone beautiful is cursed";
        dec[3] =  "If i had a gun with two bullets and was in a room with Hitler and Bin Laden and You… I would shoot you twice.";
        dec[4] = "Even my dog plays better than you.";
        dec[5] = "You are trying to hit on me kid";


        // The int overload's upper bound is exclusive, so r runs from 0 to dec.Length - 1.
        int r = Random.Range(0, dec.Length);
        gameovertext.text = dec[r];


    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
