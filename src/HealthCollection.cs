/*
 * Health pickup: when the object named CarCollider enters, it adds 25 to the player's shared
 * health, capped at 100. It then spawns the pickup sound at its own position and removes itself.
 */
using UnityEngine;

public class HealthCollection : MonoBehaviour {

    public GameObject healthCollisionSound;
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
            UIHealthBar.currentHealthBar += 25;
            if (UIHealthBar.currentHealthBar >= 100)
            {
                UIHealthBar.currentHealthBar = 100;
            }
            Instantiate(healthCollisionSound, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
