/*
 * Button handlers for the level-end screen: home loads scene 0, menu loads scene 22, share passes
 * the texture to CommonScript, and restart clears PauselBool.checkbool and reloads the scene
 * numbered by CurrentLvl.mylvl.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamelevelupclickscontrol : MonoBehaviour {

    public Texture2D mytexture;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OnHomeButtonClick() {

        SceneManager.LoadScene(0);

    }

    public void OnMenuClicked() {


        SceneManager.LoadScene(22);
    }

   


    public void OnShareButtonClickes() {
        new CommonScript().ShareImage(mytexture);
    }

    public void OnRestartButtonClicked() {

        // Cleared before the reload so the level does not restart with the flag still set.
        PauselBool.checkbool = false;

        SceneManager.LoadScene(CurrentLvl.mylvl);


    }

}
