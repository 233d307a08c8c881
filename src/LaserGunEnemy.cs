using UnityEngine;

/// <summary>
/// Same timing as BossMissileFire, spawning enemyLaserPrefab instead.
/// </summary>
public class LaserGunEnemy : MonoBehaviour 
{

	public Transform enemyLaserPrefab;

	public float fireFreq;
	
	float lastShot;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// lastShot starts at 0, so the first laser waits fireFreq seconds after the game clock
		// starts.
		if(Time.time > lastShot + fireFreq)
		{
			Fire();
			
		}
	}
	
	void Fire()
	{
		lastShot=Time.time;
		Instantiate(enemyLaserPrefab, transform.position, transform.rotation);
	}
}
