using UnityEngine;

/// <summary>
/// Pause button: stops game time and starts it again. GameOver and Winning disable it.
/// </summary>
public class Pause : MonoBehaviour {

    public GUISkin inGameGuiSkin;
    GUIStyle pauseStyle;
    bool paused;

    // Use this for initialization
    void Start ()
    {
        pauseStyle = inGameGuiSkin.GetStyle("Pause");
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 45f, Screen.height / 45f, Screen.width / 14f, Screen.height / 8f), string.Empty, pauseStyle))
        {
            paused = !paused;
            Time.timeScale = paused ? 0f : 1f;
        }
    }
}
