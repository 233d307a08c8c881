using UnityEngine;

/// <summary>
/// Enemy hover car: a spring-like lift near the ground and forward thrust that grows to a cap.
/// </summary>
public class HoverMotorEnemy : MonoBehaviour 
{
    public float speed;
    public GameObject spark;
    public GameObject collisionSound;
    private Rigidbody carRigidbody;

    private float rotationVelocity;
    public float turnRotationAngle;
    public float turnRotationSeekSpeed;


    public float topSpeed = 100;
    public float turnSpeed = 0.5f;
    public float hoverForce = 100;
    public float hoverHeight = 10;

    void Awake () 
    {
        carRigidbody = GetComponent<Rigidbody>();
	}

	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    void FixedUpdate()
    {

        ThrusterPower();
    }

    void ThrusterPower()
    {

        Ray landingRay = new Ray(transform.position, -transform.up);
        RaycastHit landingHit;
        if (Physics.Raycast(landingRay, out landingHit, hoverHeight))
        {
            //This sets the normal force acting on the vehicle when it is close to the ground.
            //The closer the car gets the the ground, the  more force is applied push it off the ground
            float proportionalHeight = (hoverHeight - landingHit.distance) / hoverHeight;
            Vector3 appliedHoverForce = Vector3.up * proportionalHeight * hoverForce;
            carRigidbody.AddForce(appliedHoverForce, ForceMode.Acceleration);
            
        }


        // Thrust grows by 0.3 per fixed step until it passes topSpeed, then stays constant; speed
        // is a force amount, not a velocity.
        if (speed <= topSpeed) {
            carRigidbody.AddRelativeForce(0, 0,speed);
            speed = speed + 0.3f;
        }
        else
        {
            carRigidbody.AddRelativeForce(0, 0,speed);
        }
    }
}
