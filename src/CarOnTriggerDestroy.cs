/*
 * Takes damage off the player's shared health when an enemy laser or the enemy trigger object
 * touches this collider. At zero it clamps health to 0, destroys this object and sets the static
 * gameOver flag.
 */
using UnityEngine;

public class CarOnTriggerDestroy : MonoBehaviour {
    /// <summary>
    /// Static and only ever set to true here, so it survives scene loads until something else
    /// clears it.
    /// </summary>
    public static bool gameOver = false;
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "EnemyLaser")
        {
            // Enemy laser damage rises with the level, 1 to 5 per hit for Level1 to Level5. From
            // 100 health, the player survives 99 hits on Level1 but only 19 on Level5. Other
            // scenes take no laser damage.
            if (Application.loadedLevelName == "Level1")
            {
                UIHealthBar.currentHealthBar -= 1;

                if (UIHealthBar.currentHealthBar <= 0f)
                {
                    // Clamping to 0 keeps the health bar width computed in UIHealthBar from going
                    // negative.
                    UIHealthBar.currentHealthBar = 0f;
                    Destroy(gameObject);
                    gameOver = true;
                }
            }else if (Application.loadedLevelName == "Level2")
            {
                UIHealthBar.currentHealthBar -= 2f;

                if (UIHealthBar.currentHealthBar <= 0f)
                {
                    UIHealthBar.currentHealthBar = 0f;
                    Destroy(gameObject);
                    gameOver = true;
                }
            }
            else if (Application.loadedLevelName == "Level3")
            {
                UIHealthBar.currentHealthBar -= 3f;

                if (UIHealthBar.currentHealthBar <= 0f)
                {
                    UIHealthBar.currentHealthBar = 0f;
                    Destroy(gameObject);
                    gameOver = true;
                }
            }
            else if (Application.loadedLevelName == "Level4")
            {
                UIHealthBar.currentHealthBar -= 4f;

                if (UIHealthBar.currentHealthBar <= 0f)
                {
                    UIHealthBar.currentHealthBar = 0f;
                    Destroy(gameObject);
                    gameOver = true;
                }
            }
            else if (Application.loadedLevelName == "Level5")
            {
                UIHealthBar.currentHealthBar -= 5f;

                if (UIHealthBar.currentHealthBar <= 0f)
                {
                    UIHealthBar.currentHealthBar = 0f;
                    Destroy(gameObject);
                    gameOver = true;
                }
            }
        }


        // Matched by object name rather than tag, and deals 7 regardless of level, so the 15th
        // contact from full health takes it to 105 damage and ends the game.
        if (other.gameObject.name == "EnemyTrigger")
        {
            UIHealthBar.currentHealthBar -= 7;

            if (UIHealthBar.currentHealthBar <= 0)
            {
                UIHealthBar.currentHealthBar = 0f;
                Destroy(gameObject);
                gameOver = true;
            }
        }
    }
}
