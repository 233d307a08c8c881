using UnityEngine;

/// <summary>
/// Race countdown: shows the seconds left, then sets raceStart, which HoverMotor and
/// EnemyController wait for.
/// </summary>
public class StartTimer : MonoBehaviour {

    /// <summary>
    /// Static so other scripts can read it. Start clears it because statics keep their values
    /// across scene loads.
    /// </summary>
    public static bool raceStart;
    public float countdown = 3f;
    public GUISkin inGameGuiSkin;
    GUIStyle scoreLabel;

    // Use this for initialization
    void Start ()
    {
        scoreLabel = inGameGuiSkin.GetStyle("ScoreLabel");
        raceStart = false;
    }

    // Update is called once per frame
    void Update ()
    {
        if (!raceStart)
        {
            countdown -= Time.deltaTime;
            if (countdown <= 0f)
            {
                raceStart = true;
            }
        }
    }

    void OnGUI()
    {
        // Whole seconds left, in the same skin style as the score counter.
        if (!raceStart)
        {
            GUI.Label(new Rect(Screen.width / 2.1f, Screen.height / 3f, Screen.width / 2, Screen.height / 2), Mathf.CeilToInt(countdown).ToString(), scoreLabel);
        }
    }
}
