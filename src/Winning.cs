/*
 * Shows a full-screen win image once the boss's static win flag is set, turns off the pause and
 * car-control components, and offers one invisible button that saves progress for the current
 * level and loads the LoadingScreens scene; on Level5 the button instead shows a coming-soon image
 * whose OK button returns to loading screen 2.
 */
using UnityEngine;

public class Winning : MonoBehaviour {
	
	public Texture winner;
	public GameObject pause;
	public GameObject carControl;
	public Texture comingSoonTex;

	bool comingSoon;

	// Use this for initialization
	void Start () {
		
		// Tag lookups replace any inspector values, so objects tagged Pause and CarControl must
		// exist in the scene for the GetComponent calls in OnGUI to work.
		pause = GameObject.FindGameObjectWithTag("Pause");
		carControl = GameObject.FindGameObjectWithTag("CarControl");
		// The flag is static and so survives scene loads; clearing it here keeps a win from an
		// earlier level from showing at once.
		BossOnTriggerDestroy.win = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, so while win is true the drawing and disabling repeat
	/// on every pass.
	/// </summary>
	void OnGUI()
	{
		if(BossOnTriggerDestroy.win == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), winner, ScaleMode.StretchToFill);
			pause.gameObject.GetComponent<Pause>().enabled =false;
			carControl.gameObject.GetComponent<UICarControl>().enabled =false;

			if(Application.loadedLevelName == "Level1")
			{
				// An unlabeled button with no style acts as an invisible hit area; at 1920x1080 it
				// spans x 640 to about 1259 and y about 635 to 770.
				if(GUI.Button(new Rect( Screen.width/3, Screen.height / 1.7F, Screen.width/3.1F, Screen.height /8 ), string.Empty, GUIStyle.none))
				{
					// Each level stores its own number under its own key, then picks the loading
					// screen number before the scene loads asynchronously.
					PlayerPrefs.SetInt("SavedLevel1",1);
					LoadingScreens.loadScreenNumber = 5;
					Application.LoadLevelAsync( "LoadingScreens" );
				}
			}
			else if(Application.loadedLevelName  == "Level2")
			{
				if(GUI.Button(new Rect( Screen.width/3, Screen.height / 1.7F, Screen.width/3.1F, Screen.height /8 ), string.Empty, GUIStyle.none))
				{
					PlayerPrefs.SetInt("SavedLevel2",2);
					LoadingScreens.loadScreenNumber = 6;
					Application.LoadLevelAsync( "LoadingScreens" );
				}
			}
			else if(Application.loadedLevelName  == "Level3")
			{
				if(GUI.Button(new Rect( Screen.width/3, Screen.height / 1.7F, Screen.width/3.1F, Screen.height /8 ), string.Empty, GUIStyle.none))
				{
					PlayerPrefs.SetInt("SavedLevel3",3);
					LoadingScreens.loadScreenNumber = 7;
					Application.LoadLevelAsync( "LoadingScreens" );
				}
			}
			else if(Application.loadedLevelName  == "Level4")
			{
				if(GUI.Button(new Rect( Screen.width/3, Screen.height / 1.7F, Screen.width/3.1F, Screen.height /8 ), string.Empty, GUIStyle.none))
				{
					PlayerPrefs.SetInt("SavedLevel4",4);
					LoadingScreens.loadScreenNumber = 8;
					Application.LoadLevelAsync( "LoadingScreens" );
				}
			}
			else if(Application.loadedLevelName  == "Level5")
			{
				if(comingSoon == false)
				{
					if(GUI.Button(new Rect( Screen.width/3, Screen.height / 1.7F, Screen.width/3.1F, Screen.height /8 ), string.Empty, GUIStyle.none))
					{
						comingSoon=true;
						
					}
				}
				// This is not an else, so the coming-soon image appears in the same pass in which
				// the first button is clicked.
				if(comingSoon == true)
				{
					GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),comingSoonTex, ScaleMode.StretchToFill);
					if( GUI.Button(new Rect( Screen.width/2.3F, Screen.height / 1.75F, Screen.width/7, Screen.height /7 ), "OK", GUIStyle.none))
					{
						// Car control is turned back on before leaving, which only this branch
						// does.
						carControl.gameObject.GetComponent<UICarControl>().enabled =true;
						LoadingScreens.loadScreenNumber = 2;
						Application.LoadLevelAsync( "LoadingScreens" );
					}
				}
			}
		}
	}
}
