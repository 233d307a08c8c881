/*
 * Takes damage off the boss's shared health when a laser or a missile enters its trigger. Once
 * health reaches zero or below, it destroys the boss and raises the static win flag.
 */
using UnityEngine;

public class BossOnTriggerDestroy : MonoBehaviour {

    /// <summary>
    /// Static, so it stays set across scene loads. This class only ever sets it to true.
    /// </summary>
    public static bool win = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Laser")
        {
            // Laser damage shrinks with the level: 2, 1.5, 0.9, 0.5 and 0.2 per hit for Level1 to
            // Level5. From 100 health, Level1 needs 50 laser hits and Level5 needs 500. In any
            // other scene, lasers do nothing.
            if (Application.loadedLevelName == "Level1")
            {
                UIBossHealth.currentHealthBar -= 2f;

                if (UIBossHealth.currentHealthBar <= 0f)
                {

                    Destroy(gameObject);
                    win = true;
                }
            }else if (Application.loadedLevelName == "Level2")
            {
                UIBossHealth.currentHealthBar -= 1.5f;

                if (UIBossHealth.currentHealthBar <= 0f)
                {

                    Destroy(gameObject);
                    win = true;
                }
            }
            else if (Application.loadedLevelName == "Level3")
            {
                UIBossHealth.currentHealthBar -= 0.9f;

                if (UIBossHealth.currentHealthBar <= 0f)
                {

                    Destroy(gameObject);
                    win = true;
                }
            }
            else if (Application.loadedLevelName == "Level4")
            {
                UIBossHealth.currentHealthBar -= 0.5f;

                if (UIBossHealth.currentHealthBar <= 0f)
                {

                    Destroy(gameObject);
                    win = true;
                }
            }
            else if (Application.loadedLevelName == "Level5")
            {
                UIBossHealth.currentHealthBar -= 0.2f;

                if (UIBossHealth.currentHealthBar <= 0f)
                {

                    Destroy(gameObject);
                    win = true;
                }
            }
        }

        // Missiles deal a flat 2.5 in every scene, so 40 missile hits empty a full bar.
        if (other.gameObject.tag == "Missile")
        {
            UIBossHealth.currentHealthBar -= 2.5f;

            if (UIBossHealth.currentHealthBar <= 0f)
            {

                Destroy(gameObject);
                win = true;
            }
        }
    }
}
