/*
 * Schedules the enemy waves for a race and tracks where each kind was last spawned. Awake
 * publishes the pickup prefabs as statics, and Start resets the shared counters and flags. Once
 * StartTimer.raceStart is true, each fixed step re-finds the car, starts a boss coroutine and
 * walks three counter chains. Each block bumps the counter the next block tests, so every chain
 * runs to its end in the first such step and queues all timed spawns at once. Each spawn coroutine
 * places an enemy ahead of the car's last z, and FixedUpdate compares the latest spawn heights
 * with the car's to set the static drift speeds.
 */
using UnityEngine;
using System.Collections;

public class EnemyController : MonoBehaviour
{

    public GameObject enemy1Prefab, enemy2Prefab, enemy3Prefab,enemyBossPrefab;
	public GameObject Player1;
    Vector3 smallEnemy1Position, smallEnemy2Position, smallEnemy3Position;
    Vector3 PlayerPosition;
    public static float speed1 = 20;
    

    //Counter
    public static int counterInstanciate;
    /// <summary>
    /// Chain positions; each ends past its last block after the first race step and stays there
    /// until Start runs again.
    /// </summary>
    public static int counterInstanciateBigEnemy, counterInstanciateBigEnemy2;
    /// <summary>
    /// Drift per enemy kind, rewritten every fixed step from the latest spawn height of that kind.
    /// </summary>
    public static float speed, speed2, speed3;

    //Bool
    public static bool smallEnemy1Active,smallEnemy2Active,smallEnemy3Active;
    /// <summary>
    /// Lets only the first boss coroutine to finish spawn a boss.
    /// </summary>
    public static  int countboss;

    public GameObject missileCollectionPrefab;
    public static GameObject missilePrefab;

    public GameObject healthCollectionPrefab;
    public static GameObject healthPrefab;
    /// <summary>
    /// Raised when the boss appears and lowered in Start.
    /// </summary>
    public static bool bossCameraFOV;
    

    
    void Awake()
    {
        // Copied into statics so OnTriggerDestroy can spawn drops without its own reference; Awake
        // runs before any Start in the scene.
        missilePrefab = missileCollectionPrefab;
        healthPrefab = healthCollectionPrefab;
    }


    // Use this for initialization
    void Start ()
    {
        // Statics survive a scene reload, so they are reset here; left at their end values, the
        // chains would schedule nothing when a level is replayed.
        smallEnemy1Active = false;
        smallEnemy2Active = false;
        smallEnemy3Active = false;
        counterInstanciate = 0;
        counterInstanciateBigEnemy = 0;
        counterInstanciateBigEnemy2 = 0;
        countboss = 0;
        bossCameraFOV = false;

        Player1 = GameObject.FindGameObjectWithTag("Car");
    }


    void FixedUpdate()
    {
        if (StartTimer.raceStart == true)
        {
            // Looked up by the Car tag each step, so spawns and drift follow whichever object
            // carries that tag now.
            Player1 = GameObject.FindGameObjectWithTag("Car");
            // A new boss coroutine starts on every fixed step of the race, so many run side by
            // side, each ending 154 seconds after it began.
            StartCoroutine(waitInstantiate_Boss());

            //Enemy 3 small instantiation

            if (counterInstanciateBigEnemy2 == 0)
            {
                // Each block bumps the counter the next block tests, so in the first race step
                // this chain runs from 0 straight to 14. That one pass queues all fourteen
                // third-kind spawns at 10, 20 and on to 140 seconds, and later steps find 14 and
                // skip every block.
                StartCoroutine(waitInstantiate3(10));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 1)
            {
                StartCoroutine(waitInstantiate3(20));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 2)
            {
                StartCoroutine(waitInstantiate3(30));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 3)
            {
                StartCoroutine(waitInstantiate3(40));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 4)
            {
                StartCoroutine(waitInstantiate3(50));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 5)
            {
                StartCoroutine(waitInstantiate3(60));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 6)
            {
                StartCoroutine(waitInstantiate3(70));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 7)
            {
                StartCoroutine(waitInstantiate3(80));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 8)
            {
                StartCoroutine(waitInstantiate3(90));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 9)
            {
                StartCoroutine(waitInstantiate3(100));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 10)
            {
                StartCoroutine(waitInstantiate3(110));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 11)
            {
                StartCoroutine(waitInstantiate3(120));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 12)
            {
                StartCoroutine(waitInstantiate3(130));
                counterInstanciateBigEnemy2++;
            }

            if (counterInstanciateBigEnemy2 == 13)
            {
                StartCoroutine(waitInstantiate3(140));
                counterInstanciateBigEnemy2++;
            }
            // The same single pass takes this counter from 0 to 19 and queues sixteen first-kind
            // spawns between 2 and 80 seconds, with step 4 queuing two of them at 15 and 20
            // seconds. Steps 7, 9, 11 and 13 start waitInstantiate1, which spawns nothing.
            if (counterInstanciate == 0)
            {
                StartCoroutine(waitInstantiate(2));
                counterInstanciate++;
            } 

            if (counterInstanciate == 1)
            {
                StartCoroutine(waitInstantiate(4));
                counterInstanciate++;
            }
            if (counterInstanciate == 2)
            {
                StartCoroutine(waitInstantiate(6));
                counterInstanciate++;
            }
            if (counterInstanciate == 3)
            {
                StartCoroutine(waitInstantiate(10));
                counterInstanciate++;
            }
            if (counterInstanciate == 4)
            {
                StartCoroutine(waitInstantiate(15));
                StartCoroutine(waitInstantiate(20));
                counterInstanciate++;
            }
            if (counterInstanciate == 5)
            {
                StartCoroutine(waitInstantiate(25));
                counterInstanciate++;
            }
            if (counterInstanciate == 6)
            {
                StartCoroutine(waitInstantiate(30));
                counterInstanciate++;
            }
            if (counterInstanciate == 7)
            {
                StartCoroutine(waitInstantiate1());
                counterInstanciate++;
            }
            if (counterInstanciate == 8)
            {
                StartCoroutine(waitInstantiate(40));
               
                counterInstanciate++;
            }
            if (counterInstanciate == 9)
            {
                StartCoroutine(waitInstantiate1());
                counterInstanciate++;
            }
            if (counterInstanciate == 10)
            {
                StartCoroutine(waitInstantiate(45));
                counterInstanciate++;
            }
            if (counterInstanciate == 11)
            {
                StartCoroutine(waitInstantiate1());
                counterInstanciate++;
            }
            if (counterInstanciate == 12)
            {
                StartCoroutine(waitInstantiate(50));
                counterInstanciate++;
            }
            if (counterInstanciate == 13)
            {
                StartCoroutine(waitInstantiate1());
                counterInstanciate++;
            }
            if (counterInstanciate == 14)
            {
                StartCoroutine(waitInstantiate(55));
                
                counterInstanciate++;
            }

            if (counterInstanciate == 15)
            {
                StartCoroutine(waitInstantiate(60));
              

                counterInstanciate++;
            }
            if (counterInstanciate == 16)
            {
                StartCoroutine(waitInstantiate(65));
               

                counterInstanciate++;
            }
            if (counterInstanciate == 17)
            {

                StartCoroutine(waitInstantiate(70));
                counterInstanciate++;
            }
            if (counterInstanciate == 18)
            {


                StartCoroutine(waitInstantiate(80));
                counterInstanciate++;
            }

            //Enemy2's first instantiation

            if (counterInstanciateBigEnemy == 0)
            {

                // Walks 0 to 13 in one pass. Steps 0 to 5 queue the second kind at 15, 25, 35, 45,
                // 50 and 60 seconds, and steps 6 to 12 queue the third kind at 70, 75, 80, 85, 90,
                // 100 and 120 seconds, on top of the third-kind chain above.
                StartCoroutine(waitInstantiate2(15));

                counterInstanciateBigEnemy++;
            }

            //Enemy 2's second instantiation
            if (counterInstanciateBigEnemy == 1)
            {
                StartCoroutine(waitInstantiate2(25));
               
                counterInstanciateBigEnemy++;
            }

            //Enemy 2's third instantiation
            if (counterInstanciateBigEnemy == 2)
            {
                StartCoroutine(waitInstantiate2(35));
               
                counterInstanciateBigEnemy++;
            }

            //Enemy 2's fourth instantiation
            if (counterInstanciateBigEnemy == 3)
            {
                StartCoroutine(waitInstantiate2(45));
               
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 4)
            {
                StartCoroutine(waitInstantiate2(50));
               
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 5)
            {
                StartCoroutine(waitInstantiate2(60));
                counterInstanciateBigEnemy++;
            }
            if (counterInstanciateBigEnemy == 6)
            {
                StartCoroutine(waitInstantiate3(70));
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 7)
            {
                StartCoroutine(waitInstantiate3(75));
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 8)
            {
                StartCoroutine(waitInstantiate3(80));
                counterInstanciateBigEnemy++;
            }
            if (counterInstanciateBigEnemy == 9)
            {
                StartCoroutine(waitInstantiate3(85));
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 10)
            {
                StartCoroutine(waitInstantiate3(90));
                counterInstanciateBigEnemy++;
            }
            if (counterInstanciateBigEnemy == 11)
            {
                StartCoroutine(waitInstantiate3(100));
                counterInstanciateBigEnemy++;
            }

            if (counterInstanciateBigEnemy == 12)
            {
                StartCoroutine(waitInstantiate3(120));
                counterInstanciateBigEnemy++;
            }



            // Stored for the spawn coroutines, which read it when their wait ends, so each enemy
            // is placed from the car's z at the latest fixed step, not at scheduling time.
            PlayerPosition = Player1.transform.position;

            //If enemy bot is below the car
            if (smallEnemy1Position.y < Player1.transform.position.y)
            {
               
                // Drift is -2 below the car, 2 above it, 0 level with it, each kind measured from
                // where its latest enemy was spawned.
                speed = -2;
            }

            //If enemy bot is above the car
            else if (smallEnemy1Position.y > Player1.transform.position.y)
            {

                speed = 2;
            }

            //If enemy bot is in the car's y position
            else
            {
                speed = 0;
            }

            // Enemy2 bot Move
            //If enemy bot is below the car
            if (smallEnemy2Position.y < Player1.transform.position.y)
            {

                // Before the first spawn of a kind its recorded position is the zero vector, so
                // the sign then depends only on whether the car's y is above or below 0; a car at
                // y 1.5 gives -2.
                speed2 = -2;
            }

            //If enemy bot is above the car
            else if (smallEnemy2Position.y > Player1.transform.position.y)
            {

                speed2 = 2;
            }

            //If enemy bot is in the car's y position
            else
            {
                speed2 = 0;
            }

            //Enemy3 bot Move
            //If enemy bot is below the car
            if (smallEnemy3Position.y < Player1.transform.position.y)
            {

                speed3 = -2;
            }

            //If enemy bot is above the car
            else if (smallEnemy3Position.y > Player1.transform.position.y)
            {

                speed3 = 2;
            }

            //If enemy bot is in the car's y position
            else
            {
                speed3 = 0;
            }
        }

    }

    IEnumerator waitInstantiate(float time)
    {

        yield return new WaitForSeconds(time);
       
        // Only z is chosen here; x and y come from the prefab. Int bounds make Random.Range
        // exclude 700, so a car at z 1000 puts the enemy at 1300 to 1699. The stored position
        // feeds this kind's drift in FixedUpdate.
        smallEnemy1Position = new Vector3(enemy1Prefab.transform.position.x, enemy1Prefab.transform.position.y, PlayerPosition.z + UnityEngine.Random.Range(300, 700));
        Instantiate(enemy1Prefab, smallEnemy1Position, transform.rotation);


    }

    IEnumerator waitInstantiate2(float time)
    {

        yield return new WaitForSeconds(time);

        // The second kind lands 300 to 499 units ahead of the car's z.
        smallEnemy2Position = new Vector3(enemy2Prefab.transform.position.x, enemy2Prefab.transform.position.y, PlayerPosition.z + UnityEngine.Random.Range(300, 500));
        Instantiate(enemy2Prefab, smallEnemy2Position, transform.rotation);

    }


    IEnumerator waitInstantiate3(float time)
    {
        yield return new WaitForSeconds(time);
       
        // The third kind lands 500 to 699 units ahead of the car's z.
        smallEnemy3Position = new Vector3(enemy3Prefab.transform.position.x, enemy3Prefab.transform.position.y, PlayerPosition.z +UnityEngine.Random.Range(500, 700));
        Instantiate(enemy3Prefab, smallEnemy3Position, transform.rotation);

    }

    IEnumerator waitInstantiate_Boss()
    {
        yield return new WaitForSeconds(150);
        // Mathf.Lerp clamps its factor to 0..1 and Time.time is past 150 by now, so this sets
        // HoverMotor.speed straight to 0; every boss coroutine does this when its wait ends.
        HoverMotor.speed = Mathf.Lerp(HoverMotor.speed, 0f, Time.time);
        yield return new WaitForSeconds(4f);
        if (countboss == 0)
        {
            bossCameraFOV = true;
            // The boss is placed at x and y 0, 70 units ahead of the car's latest z, right after
            // the camera flag is raised.
            Instantiate(enemyBossPrefab, new Vector3(0, 0, PlayerPosition.z + 70), transform.rotation);
            countboss++;
        }
    }
    IEnumerator waitInstantiate1()
    {
        // Waits 60 seconds and ends without spawning or changing any state.
        yield return new WaitForSeconds(60);
    }
}
