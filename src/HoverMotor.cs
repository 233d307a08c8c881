/*
 * Player hover-car motor. Once StartTimer.raceStart is set, Update reads steering and climb input
 * and applies the handbrake. FixedUpdate applies hover lift, forward thrust that ramps toward
 * topSpeed, sideways slide, roll tilt and vertical translation. Steering lives in the static
 * turnInput, which BossHoverMotor copies, and the handbrake also reads the static handBrakeButton
 * that UICarControl sets. Collisions spawn spark and sound objects at every contact point.
 */
using UnityEngine;

public class HoverMotor : MonoBehaviour
{
    public float topSpeed = 100f;
    public float turnSpeed = 5f;
    public float upSpeed = 10f;
    public float hoverForce = 100f;
    public float hoverHeight = 10f;


    public GameObject spark;
    public GameObject collisionSound;

    /// <summary>
    /// Static so other scripts can read it; Start resets it to 0 because a static keeps its value
    /// between scene loads.
    /// </summary>
    public static float speed = 0;
    public static float turnInput;
    private float upInput;

    private Rigidbody carRigidbody;
    float rotationVelocity;
    public float turnRotationAngle;
    public float turnRotationSeekSpeed;

    public static bool handBrakeButton;

    void Awake()
    {
        carRigidbody = GetComponent<Rigidbody>();
    }
    // Use this for initialization
    void Start()
    {
        speed = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (StartTimer.raceStart)
        {
            Controle();
            HandBrake();
        }
    }

    void FixedUpdate()
    {
        ThrusterPower();
    }

    void Controle()
    {
        //vertical

        upInput = Input.acceleration.x;
        upInput = Input.GetAxis("Vertical");
        // This platform check overrides the assignments above it: Android tilt gives climb from
        // acceleration.y, and other platforms use the Vertical axis.
        if (Application.platform == RuntimePlatform.Android)
        {
            upInput = Input.acceleration.y; // android control using accelerometer
        }
        else
        {
            upInput = Input.GetAxis("Vertical"); // PC Control
        }


        //horizontal

        turnInput = Input.acceleration.x;
        turnInput = Input.GetAxis("Horizontal");
        // Same override for steering: Android tilt on x, otherwise the Horizontal axis.
        if (Application.platform == RuntimePlatform.Android)
        {
            turnInput = Input.acceleration.x; // android control using accelerometer
        }
        else
        {
            turnInput = Input.GetAxis("Horizontal"); // PC Control
        }
    }

    void HandBrake()
    {
        if (Input.GetButton("space") || handBrakeButton)
        {
            // Zeroing speed restarts the thrust ramp in ThrusterPower, which then climbs back by
            // 0.3 per physics step.
            carRigidbody.AddRelativeForce(0, 0, speed);
            speed = 0f;
        }
    }


    void ThrusterPower()
    {
        Ray ray = new Ray(transform.position, -transform.up);
        RaycastHit hit;
     

        if (Physics.Raycast(ray, out hit, hoverHeight))
        {
            // With default values, a hit 2.5 below gives 0.75 × 100 = 75 acceleration upward.
            float proportionalHeight = (hoverHeight - hit.distance) / hoverHeight;
            Vector3 appliedHoverForce = Vector3.up * proportionalHeight * hoverForce;
            carRigidbody.AddForce(appliedHoverForce, ForceMode.Acceleration);
        }

        if (StartTimer.raceStart)
        {
            // Speed rises 0.3 per physics step while at or under topSpeed. With topSpeed 100 that
            // takes 334 steps, after which it stays just above 100 and only the else branch runs.
            if (speed <= topSpeed)
            {
                carRigidbody.AddRelativeForce(0, 0, speed);
                speed += 0.3f;
            }
            else if (speed >= topSpeed)
            {
                carRigidbody.AddRelativeForce(0, 0, speed);
            }
            carRigidbody.transform.Translate(turnInput * turnSpeed, 0, 0);

            Vector3 rotationAngle = transform.eulerAngles;
            // SmoothDampAngle eases the roll toward input times -turnRotationAngle over about
            // turnRotationSeekSpeed seconds, with rotationVelocity carrying the damping state
            // between steps.
            rotationAngle.z = Mathf.SmoothDampAngle(rotationAngle.z, turnInput * -turnRotationAngle * 1, ref rotationVelocity, turnRotationSeekSpeed);

            transform.eulerAngles = rotationAngle;

            carRigidbody.transform.Translate(0, upInput * upSpeed, 0);
        }
    }

    void OnCollisionEnter(Collision other)
    {
        // Each contact gets a spark and a collision sound. The sound is parented to the car so it
        // travels with it.
        if (other.transform != transform && other.contacts.Length > 0)
        {
            for (int i = 0; i < other.contacts.Length; i++)
            {
                Instantiate(spark, other.contacts[i].point, Quaternion.identity);
                GameObject sound = Instantiate(collisionSound, other.contacts[i].point, Quaternion.identity)as GameObject;
                sound.transform.parent = transform;
                
            }
        }
    }
}
