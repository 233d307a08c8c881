/*
 * Missile pickup: when CarCollider enters, it adds 5 to the shared bullet bar and one missile, and
 * clears Firing.stopMissile. It caps bullets at 100 and missiles at 20, plays the pickup sound,
 * and removes itself.
 */
using UnityEngine;

public class MissileCollection : MonoBehaviour {

    public GameObject missileCollisionSound;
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
        if (other.gameObject.name == "CarCollider")
        {
            UIHealthBar.currentBulletBar += 5;
            UIMissile.missileCount += 1;
            Firing.stopMissile = false;
            if (UIHealthBar.currentBulletBar >= 100)
            {
                UIHealthBar.currentBulletBar = 100;
            }

            if(UIMissile.missileCount >= 20)
            {
                UIMissile.missileCount = 20;
            }


            Instantiate(missileCollisionSound, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
