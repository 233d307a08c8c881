/*
 * Destroys an enemy when something enters its trigger. A hit by a laser, a missile or the car's
 * collider rolls for pickup drops, spawns an explosion, adds points to the static score and
 * removes the enemy. Touching the object named CarTrigger removes it with no score or drops. The
 * drop prefabs come from the statics that EnemyController fills in Awake.
 */
using UnityEngine;

public class OnTriggerDestroy : MonoBehaviour {
    
    public GameObject explosion;
    /// <summary>
    /// Added to UIScore.score on each kill.
    /// </summary>
    public int points;
	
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
        if (other.gameObject.tag == "Laser" || other.gameObject.name == "CarCollider" || other.gameObject.tag == "Missile")
        {
            Drop();
            DropHealth();
            Instantiate(explosion, transform.position, transform.rotation);
            UIScore.score = UIScore.score + points;
            Destroy(gameObject);
        }

        if (other.gameObject.name == "CarTrigger")
        {
            Destroy(gameObject);
        }
    }
    void Drop()
    {
        //Drop chance for missiles
        if (Application.loadedLevelName == "Level1")
        {
            // Range with int bounds returns 0 to 19, so a test of less than n gives n in 20.
            // Missile odds fall from 60 percent in Level1 through 50, 35 and 25 to 15 percent in
            // Level5, and other scenes drop nothing.
            if (UnityEngine.Random.Range(0, 20) < 12)
                Instantiate(EnemyController.missilePrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level2")
        {
            if (UnityEngine.Random.Range(0, 20) < 10)
                Instantiate(EnemyController.missilePrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level3")
        {
            if (UnityEngine.Random.Range(0, 20) < 7)
                Instantiate(EnemyController.missilePrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level4")
        {
            if (UnityEngine.Random.Range(0, 20) < 5)
                Instantiate(EnemyController.missilePrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level5")
        {
            if (UnityEngine.Random.Range(0, 20) < 3)
                Instantiate(EnemyController.missilePrefab, transform.position, transform.rotation);
        }

    }
    void DropHealth()
    {
        //Drop chance for health
        if (Application.loadedLevelName == "Level1")
        {
            // Rolled separately from the missile drop, so one kill can leave both; health odds are
            // 20, 20, 15, 10 and 5 percent for Level1 to Level5.
            if (UnityEngine.Random.Range(0, 20) < 4)
                Instantiate(EnemyController.healthPrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level2")
        {
            if (UnityEngine.Random.Range(0, 20) < 4)
                Instantiate(EnemyController.healthPrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level3")
        {
            if (UnityEngine.Random.Range(0, 20) < 3)
                Instantiate(EnemyController.healthPrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level4")
        {
            if (UnityEngine.Random.Range(0, 20) < 2)
                Instantiate(EnemyController.healthPrefab, transform.position, transform.rotation);
        }
        else if (Application.loadedLevelName == "Level5")
        {
            if (UnityEngine.Random.Range(0, 20) < 1)
                Instantiate(EnemyController.healthPrefab, transform.position, transform.rotation);
        }

    }
}
