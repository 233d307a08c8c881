using UnityEngine;

/// <summary>
/// The loading scene: draws its texture and loads the scene whose build index is loadScreenNumber.
/// </summary>
public class LoadingScreens : MonoBehaviour {

    /// <summary>
    /// Static so the scene before can set it: 2 is Level1, 5 to 8 are Level2 to Level5, 3 is the
    /// scene after car selection.
    /// </summary>
    public static int loadScreenNumber;
    public Texture loadingTex;

    // Use this for initialization
    void Start ()
    {
        Application.LoadLevelAsync(loadScreenNumber);
    }

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTex, ScaleMode.StretchToFill);
    }
}
