/*
 * Shows the missile icon and the shared missileCount, which Start resets to 20 and
 * MissileCollection raises up to a cap of 20.
 */
using UnityEngine;

public class UIMissile : MonoBehaviour {

    public Texture missileTex;
    public static int missileCount;
    public GUISkin inGameGuiSkin;
    GUIStyle scoreLabel;
    // Use this for initialization
    void Start ()
    {
        scoreLabel = inGameGuiSkin.GetStyle("ScoreLabel");
        missileCount = 20;
    }
	
	// Update is called once per frame
	void Update () 
    {
	   
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width / 1.47f, Screen.height / 45f, Screen.width / 6.5f, Screen.height / 6.3f), missileTex, ScaleMode.ScaleToFit);
        // The label rect spans half the screen each way, so the ScoreLabel style decides where the
        // number sits inside it.
        GUI.Label(new Rect(Screen.width / 1.33f, Screen.height / 14f, Screen.width / 2, Screen.height / 2), missileCount.ToString(), scoreLabel);
    }
}
