/*
 * Follow camera that, each physics step, eases toward a point distanceBack along the target's
 * forward axis and distanceUp above it, never below minimumHeight. It then looks at a point 5
 * units ahead of the target.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour {

    public Transform target;
    public float distanceUp;
    public float distanceBack;
    public float minimumHeight;
    Vector3 positionVelocity;

    void FixedUpdate()
    {
        Vector3 wantedPosition = target.position + target.forward * distanceBack;
        wantedPosition.y = Mathf.Max(wantedPosition.y + distanceUp, minimumHeight);

        

        transform.position = Vector3.SmoothDamp(transform.position, wantedPosition, ref positionVelocity, .18f);

        Vector3 lookTarget = target.position + target.forward * 5;
        transform.LookAt(lookTarget);
    }

	
}
