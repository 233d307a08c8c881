using UnityEngine;

/// <summary>
/// Fires missilePrefab from this transform's position and rotation every fireFreq seconds.
/// </summary>
public class BossMissileFire : MonoBehaviour 
{
    public Transform missilePrefab;

	public float fireFreq;
	
	/// <summary>
	/// Starts at 0, so the first shot comes once Time.time passes fireFreq.
	/// </summary>
	float lastShot;

	// Use this for initialization
	void Start () {
    
	}
	
	// Update is called once per frame
	void Update () {
	
		// At most one shot per frame, so a fireFreq shorter than a frame acts like one frame.
		if(Time.time > lastShot + fireFreq)
		{
			Fire();
			
		}
	}
	
	void Fire()
	{
		lastShot=Time.time;
        Instantiate(missilePrefab,transform.position,transform.rotation);
	}
}
