/*
 * Spawns the player's chosen car when the scene wakes. It picks car1 to car4 for
 * CarSelection.carcount values 0 to 3; any other value spawns nothing.
 */
using UnityEngine;

public class PlayerCarController : MonoBehaviour {

    public GameObject car1, car2, car3, car4, carcheck;

    public int carnumber;
    // Use this for initialization
    void Start ()
    {
	    
	}

    void Awake()
    {
        // Instantiate without a position keeps the prefab's own position and rotation.
        carnumber = CarSelection.carcount;
        if(carnumber == 0)
        {
            Object.Instantiate(car1);
        }
        else if (carnumber == 1)
        {
            Object.Instantiate(car2);
        }
        else if (carnumber == 2)
        {
            Object.Instantiate(car3);
        }
        else if (carnumber == 3)
        {
            Object.Instantiate(car4);
        }
    }
	// Update is called once per frame
	void Update ()
    {
	    
	}
}
