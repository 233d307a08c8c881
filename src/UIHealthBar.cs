/*
 * Draws the player HUD frame with health and bullet bars. Update scales each bar from its shared
 * static value, which Start resets to 100 and the pickup and damage scripts change.
 */
using UnityEngine;

public class UIHealthBar : MonoBehaviour {

    public Texture healthHUD;
    public Texture bulletBar;
    public Texture healthBar;

    /// <summary>
    /// Static so pickups and damage scripts can change it without a reference. Those scripts keep
    /// it within 0 to 100; this class does not.
    /// </summary>
    public static float currentHealthBar = 100;
    public float maxHealthBar;
    float healthBarWidth;

    public static float currentBulletBar = 100;
    public float maxBulletBar;
    float bulletBarWidth;

    float divisionFactor = 1.86f;

    void Start()
    {
        currentHealthBar = 100;
        currentBulletBar = 100;
    }

	// Update is called once per frame
	void Update ()
    {
        // Full width is Screen.width / 1.86. With max 100, 25 bullets on a 1860-pixel screen give
        // a 250-pixel bar.
        healthBarWidth = Screen.width / divisionFactor * (currentHealthBar / maxHealthBar);
        bulletBarWidth = Screen.width / divisionFactor * (currentBulletBar / maxBulletBar);
	}

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width / 6.6f, Screen.height / 1.54f, Screen.width / 1.45f, Screen.height / 2), healthHUD, ScaleMode.ScaleToFit); //health interface
        
        divisionFactor = 1.86f;
        GUI.DrawTexture(new Rect(Screen.width / 4.4f, Screen.height/1.105f, bulletBarWidth, Screen.height / 29), bulletBar, ScaleMode.StretchToFill); //Bullet Bar

        GUI.DrawTexture(new Rect(Screen.width / 4.4f, Screen.height / 1.168f, healthBarWidth, Screen.height/29), healthBar, ScaleMode.StretchToFill); //health bar
    }
}
