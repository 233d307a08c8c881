/*
 * Shows the game over screen once the static flag CarOnTriggerDestroy.gameOver is set. On each
 * pass, OnGUI covers the screen with a texture, switches off the Pause component found by tag in
 * Start, and draws an invisible retry button. The button clears the flag, picks a loading screen
 * number by the current scene name and loads the LoadingScreens scene asynchronously.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public Texture gameOver;
    public GameObject pause;
	// Use this for initialization
	void Start ()
    {
        // Needs an object tagged Pause that carries a Pause component; OnGUI switches that
        // component off when the game ends.
        pause = GameObject.FindGameObjectWithTag("Pause");
	}

	// Update is called once per frame
	void Update ()
    {
	}

	void OnGUI ()
	{

		if(CarOnTriggerDestroy.gameOver)
		{
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), gameOver);
            pause.gameObject.GetComponent<Pause>().enabled = false;

            if (Application.loadedLevelName == "Level1")
            {
                if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f), string.Empty, GUIStyle.none))
                {
                    // The flag is static and outlives the scene, so it is cleared first; otherwise
                    // the reloaded level would open on this screen again.
                    CarOnTriggerDestroy.gameOver = false;
                    // Level1 to Level5 map to screen numbers 2, 5, 6, 7 and 8; any other scene
                    // name gets the overlay but no retry button.
                    LoadingScreens.loadScreenNumber = 2;
                    Application.LoadLevelAsync("LoadingScreens");
                }
            }
            else if (Application.loadedLevelName == "Level2")
            {
                if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f), string.Empty, GUIStyle.none))
                {
                    CarOnTriggerDestroy.gameOver = false;
                    LoadingScreens.loadScreenNumber = 5;
                    Application.LoadLevelAsync("LoadingScreens");
                }
            }
            else if (Application.loadedLevelName == "Level3")
            {
                if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f), string.Empty, GUIStyle.none))
                {
                    CarOnTriggerDestroy.gameOver = false;
                    LoadingScreens.loadScreenNumber = 6;
                    Application.LoadLevelAsync("LoadingScreens");
                }
            }
            else if (Application.loadedLevelName == "Level4")
            {
                if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f), string.Empty, GUIStyle.none))
                {
                    CarOnTriggerDestroy.gameOver = false;
                    LoadingScreens.loadScreenNumber = 7;
                    Application.LoadLevelAsync("LoadingScreens");
                }
            }
            else if (Application.loadedLevelName == "Level5")
            {
                if (GUI.Button(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f), string.Empty, GUIStyle.none))
                {
                    CarOnTriggerDestroy.gameOver = false;
                    LoadingScreens.loadScreenNumber = 8;
                    Application.LoadLevelAsync("LoadingScreens");
                }
            }
		}
	}
}
