/*
 * Keeps this object 50 units behind the Car-tagged object on the world z axis each frame, matching
 * its x and y.
 */
using UnityEngine;

public class TriggerFollowCar : MonoBehaviour {

    private GameObject carPlayer;
    private Vector3 pos;

    void Start()
    {
        carPlayer = GameObject.FindGameObjectWithTag("Car");
    }


    // Update is called once per frame
    void Update()
    {
        pos.x = carPlayer.transform.position.x;
        pos.y = carPlayer.transform.position.y;
        pos.z = carPlayer.transform.position.z-50;

        gameObject.transform.position = pos;
    }
}
