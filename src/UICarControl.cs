/*
 * On-screen controls. Each GUI pass sets Firing.fireBullets and HoverMotor.handBrakeButton true
 * only while their repeat buttons are held. It sets Firing.missileFire for a click inside the
 * missile box. Styles come from the skin's Bullets, HandBrake and Missile entries.
 */
using UnityEngine;

public class UICarControl : MonoBehaviour {


    public GUISkin inGameGuiSkin;
    private GUIStyle bullets, brake, missile;

    Vector2 mouse;
    Rect rectMissile;

	// Use this for initialization
	void Start () 
    {
        rectMissile = new Rect(Screen.width / 1.18f, Screen.height / 1.55f, Screen.width / 8, Screen.height / 6); //expagon to rectangle
        bullets = inGameGuiSkin.GetStyle("Bullets");
        brake = inGameGuiSkin.GetStyle("HandBrake");
        missile = inGameGuiSkin.GetStyle("Missile");
	}
	
	// Update is called once per frame
	void Update () 
    {
        // GUI rects use a top-left origin while Input.mousePosition is bottom-left, so y is
        // flipped before the Contains test in OnGUI.
        mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); //for mouse x and y axis
	}

    void OnGUI()
    {
        if (GUI.RepeatButton(new Rect(Screen.width / 1.18f, Screen.height / 1.22f, Screen.width / 8, Screen.height / 6), string.Empty, bullets)) //for bullet
        {
            Firing.fireBullets = true;
        }
        else
        {
            Firing.fireBullets = false;
        }
        if(GUI.RepeatButton(new Rect(Screen.width / 45f, Screen.height / 1.22f, Screen.width / 8f, Screen.height / 6), string.Empty, brake)) //for handbrake
        {
            HoverMotor.handBrakeButton = true;
        }
        else
        {
            HoverMotor.handBrakeButton = false;
        }

        GUI.Box(rectMissile, string.Empty, missile); //for missile

        // GetMouseButtonDown holds only in the frame of the press, so missileFire is set for that
        // single frame and reset on later passes.
        if(rectMissile.Contains(mouse) && Input.GetMouseButtonDown(0))
        {
            Firing.missileFire = true;
        }
        else
        {
            Firing.missileFire = false;
        }
    }


}
