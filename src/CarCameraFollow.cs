/*
 * Chase camera for the object tagged Car. FixedUpdate samples the car's yaw and sets the field of
 * view. LateUpdate eases the camera's yaw and height toward the car, places it distance behind,
 * and aims at it.
 */
using UnityEngine;

public class CarCameraFollow : MonoBehaviour {

    public Transform car;
    public float distance = 6.4f;
    public float height = 1.4f;
    public float rotationDamping = 3f;
    public float heightDamping = 2f;
    public float zoomRatio = .5f;
    public float defaultFOV = 60f;
    private Vector3 rotationVector;

    void Start()
    {
        // A Car-tagged object must exist at Start; otherwise FindGameObjectWithTag returns null
        // and reading transform throws.
        car = GameObject.FindGameObjectWithTag("Car").transform;
    }

    void LateUpdate()
    {
        float wantedRotationAngle = rotationVector.y;
        float wantedHeight = car.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Lerping by rate times deltaTime eases toward the target: at 60 fps with rotationDamping
        // 3, the camera covers 5% of the remaining angle each frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);

        transform.position = car.position;
        transform.position -= currentRotation * Vector3.forward * distance;

        // Position is first set on the yaw circle, then its height is overwritten with the eased
        // height, so height lags independently of yaw.
        Vector3 temp = transform.position;
        temp.y = currentHeight;
        transform.position = temp;
        transform.LookAt(car);

        
    }

    void FixedUpdate()
    {
        rotationVector.y = car.eulerAngles.y;

      //kung may boss nagbabago yung F.O.V of camera
        if(EnemyController.bossCameraFOV)
        {
            GetComponent<Camera>().fieldOfView = defaultFOV + 30;
        }
        else if (!EnemyController.bossCameraFOV)
        {
            // Without a boss, FOV widens with car speed: at 40 units per second with zoomRatio
            // 0.5, it becomes 80 degrees.
            float acc = car.GetComponent<Rigidbody>().velocity.magnitude;
            GetComponent<Camera>().fieldOfView = defaultFOV + acc * zoomRatio;
        }
     

    }
}
