/*
 * Runs a car choice screen: an index in carcount, kept between 0 and 3, picks which car model is
 * active and how wide two bar textures are drawn. Start fetches the ad script from AdmobObject,
 * then creates and shows an ad. Every way out of the screen shows an ad before loading the next
 * scene. OnGUI redraws everything on each GUI pass, with all rectangles sized as fractions of the
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour
{
	public Texture noLeft, noRight;
    public GameObject car1, car2, car3, car4;
    /// <summary>
    /// Static, so the choice keeps its value after this scene is unloaded and when the screen is
    /// opened again.
    /// </summary>
    public static int carcount = 0;
    public Texture bar;
    public GUISkin mySkin;
    private GUIStyle back;

    //call an Empty GameObject called AdmobObject
    public GameObject AdmobObject;
    //script declaration
    private GoogleMobileAdsDemoScript AdmobScript;

	// Use this for initialization
	void Start ()
    {
        //point AdmobObject to the script
        AdmobScript = AdmobObject.GetComponent<GoogleMobileAdsDemoScript>();
        //create add
        AdmobScript.CreateAdd();
        //show add
        AdmobScript.ShowAdd();
        // Cached once here, and OnGUI draws the back button with it on every pass.
        back = mySkin.GetStyle("Back");
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //show add
            AdmobScript.ShowAdd();
            Application.LoadLevel("MainMenu");
        }
	}

    void OnGUI ()
    {
		// Rectangles scale with the screen: at 1920 by 1080, this back button sits at about x 46,
		// y 939 and is 274 by 135 pixels.
		if (GUI.Button(new Rect(Screen.width / 42f, Screen.height / 1.15f, Screen.width / 7f, Screen.height / 8f), string.Empty,back))
        {
            //show add
            AdmobScript.ShowAdd();
			Application.LoadLevelAsync("MainMenu");
        }

        // Clamping before drawing keeps an out-of-range value, set here or elsewhere through the
        // static, inside 0 to 3, so the switch below always hits a case.
        if (carcount < 0)
        {
            carcount = 0;
        }

        if (carcount > 3)
        {
            carcount = 3;
        }

        if (carcount == 0)
        {
			// At either end the arrow is drawn with its dimmed texture and the button result is
			// ignored, so clicking it does nothing.
			GUI.Button(new Rect(Screen.width/200f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6), noLeft,GUIStyle.none);
        }
        else
        {
			if(GUI.Button(new Rect(Screen.width/200f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f), string.Empty, GUIStyle.none))
            {
                if(carcount > 0)
                    carcount--;
            }
        }

        if (carcount == 3)
        {
			GUI.Button(new Rect(Screen.width / 1.12f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f), noRight,GUIStyle.none);
        }
        else
        {
			if (GUI.Button(new Rect(Screen.width / 1.12f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f), string.Empty, GUIStyle.none))
            {
                if (carcount < 4)
                    carcount++;
            }
        }

		// The start button hands the loading scene its screen number through a static before
		// loading that scene asynchronously.
		if (GUI.Button (new Rect (Screen.width / 1.3f, Screen.height / 1.2f, Screen.width / 5.1f, Screen.height / 7.5f), string.Empty, GUIStyle.none))
		{
            //show add
            AdmobScript.ShowAdd();
			LoadingScreens.loadScreenNumber = 3;
			Application.LoadLevelAsync ("LoadingScreens");
		}

        // Each selection draws the same two bars at fixed positions with different widths; at 1920
        // wide, car 0 gives about 226 and 240 pixels.
        if (carcount == 0)
        {
			GUI.DrawTexture(new Rect(Screen.width / 8.2f, Screen.height / 2.791f, Screen.width / 8.5f, Screen.height / 40f), bar);
			GUI.DrawTexture(new Rect(Screen.width / 1.513f, Screen.height / 2.791f, Screen.width / 8f, Screen.height / 40f), bar);
        }
        else if (carcount == 1)
        {
			GUI.DrawTexture(new Rect(Screen.width / 8.2f, Screen.height / 2.791f, Screen.width / 7f, Screen.height / 40f), bar);
			GUI.DrawTexture(new Rect(Screen.width / 1.513f, Screen.height / 2.791f, Screen.width / 9f, Screen.height / 40f), bar);
        }
        else if (carcount == 2)
        {
			GUI.DrawTexture(new Rect(Screen.width / 8.2f, Screen.height / 2.791f, Screen.width / 8f, Screen.height / 40f), bar);
			GUI.DrawTexture(new Rect(Screen.width / 1.513f, Screen.height / 2.791f, Screen.width / 8.5f, Screen.height / 40f), bar);
        }
        else if (carcount == 3)
        {
			GUI.DrawTexture(new Rect(Screen.width / 8.2f, Screen.height / 2.791f, Screen.width / 7.5f, Screen.height / 40f), bar);
			GUI.DrawTexture(new Rect(Screen.width / 1.513f, Screen.height / 2.791f, Screen.width / 8f, Screen.height / 40f), bar);
        }


        // The selected car's model is switched on and the other models named in each case are
        // switched off.
        switch (carcount)
        {
            case 0:
                    car1.SetActive(true);
                    car2.SetActive(false);
                    car3.SetActive(false);
                break;
            case 1:
                    car1.SetActive(false);
                    car2.SetActive(true);
                    car3.SetActive(false);
                break;
            case 2:
                    car1.SetActive(false);
                    car2.SetActive(false);
                    car3.SetActive(true);
                    car4.SetActive(false);
                break;
            case 3:
                   car1.SetActive(false);
                   car2.SetActive(false);
                   car3.SetActive(false);
                   car4.SetActive(true);
                break;
        }
  
    }
}
