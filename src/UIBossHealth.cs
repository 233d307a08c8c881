/*
 * Draws the boss health frame and bar. Update sizes the bar from the shared currentHealthBar,
 * which Start resets to 100 and BossOnTriggerDestroy lowers.
 */
using UnityEngine;

public class UIBossHealth : MonoBehaviour {

    public Texture healthHUD;
    public Texture healthBar;

    public static float currentHealthBar = 100;
    public float maxHealthBar;
    float healthBarWidth;
    float divisionFactor = 2.8f;

    void Start()
    {
        currentHealthBar = 100;
    }

    void Update()
    {
        // Full width is Screen.width / 2.8. With maxHealthBar set to 100 and health 50 on a
        // 1400-pixel screen, the bar is 250 pixels.
        healthBarWidth = Screen.width / divisionFactor * (currentHealthBar / maxHealthBar);
    }
	void OnGUI()
    {
        GUI.DrawTexture(new Rect(Screen.width/3.75f, Screen.height/30, Screen.width/2.5f, Screen.height/16), healthHUD, ScaleMode.StretchToFill); //health interface
        divisionFactor = 2.8f;
        GUI.DrawTexture(new Rect(Screen.width / 3.32f, Screen.height/15.7f, healthBarWidth, Screen.height/40), healthBar, ScaleMode.StretchToFill); //health bar
    }
}
