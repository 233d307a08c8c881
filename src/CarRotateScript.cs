using UnityEngine;

public class CarRotateScript : MonoBehaviour {

    public float rotateSpeed = 30f;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Scaled by frame time, so at 30 degrees per second it makes a full turn every 12 s.
        transform.Rotate(0f, Time.deltaTime * rotateSpeed, 0f);
    }
}
