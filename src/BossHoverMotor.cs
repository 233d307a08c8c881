/*
 * Moves a hovering boss rigidbody that mirrors the player's steering. Each frame it copies the
 * static turn input from HoverMotor. Each physics step it lifts the body toward hoverHeight,
 * thrusts it forward by speed, and slides and tilts it sideways against that input.
 */
using UnityEngine;

public class BossHoverMotor : MonoBehaviour
{

    public float speed;
    public float turnSpeed = 5f;
    public float hoverForce = 100f;
    public float hoverHeight = 10f;
    public float topSpeed = 100f;
    public float turnInput;
    public GameObject spark;
    public GameObject collisionSound;
    

    private Rigidbody carRigidbody;
    float rotationVelocity;
    public float turnRotationAngle;
    public float turnRotationSeekSpeed;

    void Awake()
    {
        carRigidbody = GetComponent<Rigidbody>();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reads the player's input, not its own, so the boss moves sideways only while the player
        // steers.
        turnInput = HoverMotor.turnInput;
    }

    void FixedUpdate()
    {
        ThrusterPower();
    }

    void ThrusterPower()
    {
        Ray ray = new Ray(transform.position, -transform.up);
        RaycastHit hit;


        if (Physics.Raycast(ray, out hit, hoverHeight))
        {
            // Lift grows as the ground gets closer. With hoverHeight 10 and a hit at 4,
            // proportionalHeight is 0.6, which gives an acceleration of 60 with the default
            // hoverForce. If nothing is hit within range, there is no lift.
            float proportionalHeight = (hoverHeight - hit.distance) / hoverHeight;
            Vector3 appliedHoverForce = Vector3.up * proportionalHeight * hoverForce;
            carRigidbody.AddForce(appliedHoverForce, ForceMode.Acceleration);
        }

        if (speed <= topSpeed)
        {
            carRigidbody.AddRelativeForce(0, 0, speed);
        }
        else if (speed >= topSpeed)
        {
            carRigidbody.AddRelativeForce(0, 0, speed);
            
        }
        // The negated input makes the boss slide the opposite way to the player's car.
        carRigidbody.transform.Translate(-turnInput * turnSpeed, 0, 0);

        Vector3 rotationAngle = transform.eulerAngles;
        rotationAngle.z = Mathf.SmoothDampAngle(rotationAngle.z, turnInput * -turnRotationAngle * 1, ref rotationVelocity, turnRotationSeekSpeed);

        transform.eulerAngles = rotationAngle;

    }
}
