/*
 * Shows the score icon and the shared static score at the top right, in the skin's ScoreLabel
 * style.
 */
using UnityEngine;

public class UIScore : MonoBehaviour {

    public Texture scoreTex;
    public static int score;
    public GUISkin inGameGuiSkin;
    GUIStyle scoreLabel;
    // Use this for initialization
    void Start ()
    {
        scoreLabel = inGameGuiSkin.GetStyle("ScoreLabel");
        // The reset is needed because a static keeps its value across scene loads.
        score = 0;
	}
	
	// Update is called once per frame
	void Update()
    {
	    
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width / 1.2f, Screen.height / 45f, Screen.width / 6.5f, Screen.height / 6.5f), scoreTex, ScaleMode.ScaleToFit);
        GUI.Label(new Rect(Screen.width / 1.11f, Screen.height/14f, Screen.width / 2, Screen.height/2), score.ToString(), scoreLabel);
    }
}
