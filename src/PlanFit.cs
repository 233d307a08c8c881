using UnityEngine;

public class PlanFit : MonoBehaviour 
{
    // Use this for initialization
	void Start ()
    {
	
	}

    // Update is called once per frame
    void Update()
    {

        // Recomputed every frame so the plane follows the camera's moves and field-of-view
        // changes.
        Camera cam = Camera.main;

        // plane to camera distance
        // reasonable value is nearClip + 10
        float dist = cam.nearClipPlane + 10.0f;
        // posotion plane in front of camera
        transform.position = cam.transform.position + cam.transform.forward * dist;
        // query half of the visible width
        float height = Mathf.Tan (cam.fieldOfView * Mathf.Deg2Rad * 0.5f) * dist * 0.2f;
        // change scale of plane, due to visible size is 10x10
        transform.localScale = new Vector3 (height * cam.aspect, 0.01f, height);
    }
}
