// The start: the host's part of a game run. It builds the scenes (Scenes.cs), plays as a person
// would through the stand-in's input only, runs the loop and prints what the game's scripts did.
// Usage: dotnet run --project example -- [Level1..Level5] [right-arrow clicks, 1 by default]
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Whether the one pointer is down, as Press last left it. Click and Pointer read it to let go
    /// before a fresh press, because a GUI click needs the button up in the frame before.
    /// </summary>
    static bool mouseHeld;

    public static void Main(string[] args)
    {
        string level = args.Length > 0 ? args[0] : "Level1";
        // int.Parse throws a FormatException on a count that is not a number. A count of zero or
        // less skips the arrow loop, so the first preview stays selected.
        int clicks = args.Length > 1 ? int.Parse(args[1]) : 1;
        // Registration must come before any load, because Engine.LoadLevel looks scenes up by
        // name, and each scene's build index is the order in which it was added.
        Scenes.Register();

        // Car selection: the right arrow as often as asked, then Play.
        Engine.LoadLevel("CarSelection");
        // Scene scripts get Start during a frame, not at load, so the banner is read only after
        // this frame.
        Frame();
        var ads = UnityEngine.Object.FindObjectsOfType<GoogleMobileAdsDemoScript>()[0];
        Console.WriteLine("CarSelection: banner " + ads.bannerView.adUnitId + " loaded " + ads.bannerView.loaded + ", shown " + ads.bannerView.shown);
        var selection = UnityEngine.Object.FindObjectsOfType<CarSelection>()[0];
        for (int i = 0; i < clicks; i++)
        {
            // The rect scales with the screen, so the click lands at its center on any size. For
            // example, a 1280-wide screen puts x near 1142.9 and the width at 128.
            Click(new Rect(Screen.width / 1.12f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f));
        }
        Console.WriteLine("CarSelection: carcount " + CarSelection.carcount + ", preview shown: "
            + string.Join(" ", new[] { selection.car1, selection.car2, selection.car3, selection.car4 }.Where(c => c.activeSelf).Select(c => c.name)));
        // These are the items the last Click frame's OnGUI pass drew.
        foreach (GUI.Item item in GUI.drawn)
        {
            Console.WriteLine("  drawn: " + item.kind + " " + item.content + " " + item.position);
        }
        Click(new Rect(Screen.width / 1.3f, Screen.height / 1.2f, Screen.width / 5.1f, Screen.height / 7.5f));
        // If the Play click ended in the LoadingScreens scene, this frame runs its Start. Its
        // LoadLevelAsync(loadScreenNumber) then switches scene at the end of the frame, and Frame
        // prints the change.
        Frame();

        // The scene after car selection holds no game script: here the level from the command line.
        Engine.LoadLevel(level);
        Play(level);
    }

    static void Play(string level)
    {
        // Game time keeps running across scene loads, so every time printed is measured from this
        // start. The first report comes 10 s in.
        float start = Time.time, nextReport = 10f;
        bool bossSeen = false;
        // The countdown text printed last, so each value is printed only once.
        string shown = null;
        GameObject car = GameObject.FindGameObjectWithTag("Car");
        Console.WriteLine(level + ": car " + car.name + " spawned for carcount " + CarSelection.carcount);
        float nextMissile = 0f, nextShot = 0f;
        // This is a cap of 240 s of game time. At timeScale 1 each Frame adds 0.02 s, so the cap
        // is about 12000 frames.
        while (Time.time - start < 240f)
        {
            if (!StartTimer.raceStart)
            {
                Frame();
                // The countdown label is found by its x, using the same Screen.width / 2.1f
                // expression StartTimer draws with, so exact float equality matches it.
                var countdown = GUI.drawn.FirstOrDefault(d => d.kind == "Label" && d.position.x == Screen.width / 2.1f);
                // raceStart is compared after the frame, so the frame that ends the countdown
                // prints the start, not a digit.
                if (StartTimer.raceStart)
                {
                    Console.WriteLine(string.Format("{0,6:0.0} s: race started; car speed before it {1:0.0}", Time.time - start, HoverMotor.speed));
                }
                else if (countdown != null && countdown.content != shown)
                {
                    shown = countdown.content;
                    Console.WriteLine(string.Format("{0,6:0.0} s: countdown shows {1}", Time.time - start, shown));
                }
                continue;
            }
            if (CarOnTriggerDestroy.gameOver || BossOnTriggerDestroy.win)
            {
                End(level, Time.time - start);
                return;
            }

            // Steer for the nearest thing ahead: the boss, an enemy or a pickup; shoot enemies.
            GameObject boss = Find<BossOnTriggerDestroy>().FirstOrDefault();
            // The boss always takes priority. Otherwise the target is the nearest enemy or pickup
            // more than 5 units ahead; anything closer or behind is ignored.
            GameObject target = boss ?? Find<OnTriggerDestroy>().Concat(Find<HealthCollection>()).Concat(Find<MissileCollection>())
                .Where(g => g.transform.position.z > car.transform.position.z + 5f)
                .OrderBy(g => g.transform.position.z).FirstOrDefault();
            string want = "none";
            if (target != null)
            {
                float dx = target.transform.position.x - car.transform.position.x;
                float dz = target.transform.position.z - car.transform.position.z;
                // Steering is proportional to the side offset and capped at full lock. For
                // example, dx = 4 gives 0.6, and dx = -10 gives -1.
                Input.SetAxis("Horizontal", Mathf.Clamp01(Math.Abs(dx) * 0.15f) * Math.Sign(dx));
                // The target counts as aligned within 1.5 units sideways and 400 units ahead.
                bool aligned = Math.Abs(dx) < 1.5f && dz < 400f;
                bool enemy = target.GetComponent<OnTriggerDestroy>() != null || boss != null;
                if (aligned && boss != null && !Firing.stopMissile && Time.time > nextMissile)
                {
                    // Let go of the Bullets button first; a click needs the button up before.
                    want = mouseHeld ? "none" : "missile";
                    // While the Bullets button is still held, this pass only releases it and
                    // leaves nextMissile alone. The next pass then presses Missile and waits 0.5 s
                    // before it may press again.
                    nextMissile = mouseHeld ? nextMissile : Time.time + 0.5f;
                }
                else if (aligned && enemy && Time.time > nextShot)
                {
                    want = "bullets";
                    // Against small enemies one laser at a time; at the boss a steady stream.
                    nextShot = boss != null ? 0f : Time.time + 1.5f;
                }
            }
            // Input is set before Frame so that the frame's scripts see it.
            Pointer(want);
            Frame();
            if (boss == null && EnemyController.bossCameraFOV && !bossSeen)
            {
                bossSeen = true;
                // This gives the boss a frame to appear; First throws if no boss object exists
                // afterwards.
                Frame();
                boss = Find<BossOnTriggerDestroy>().First();
                Console.WriteLine(string.Format("{0,6:0.0} s: the boss arrives {1:0} ahead of the car; car speed {2:0.0}, camera FOV {3:0}",
                    Time.time - start, boss.transform.position.z - car.transform.position.z, car.GetComponent<Rigidbody>().velocity.magnitude, Camera.main.fieldOfView));
            }

            if (Time.time - start >= nextReport && car != null)
            {
                nextReport += 10f;
                InfiniteBG track = UnityEngine.Object.FindObjectsOfType<InfiniteBG>()[0];
                // This counts segments no longer at z = k × 137, where 137 is each segment's
                // length in Scenes.Track.
                int moved = Enumerable.Range(0, 80).Count(k => track.BG[k].transform.position.z != k * 137);
                Console.WriteLine(string.Format("{0,6:0.0} s: car z {1,6:0} speed {2,5:0.0} | health {3,3:0} bullets {4,3:0} missiles {5,2} score {6,4} | enemies {7} | segments moved {8}",
                    Time.time - start, car.transform.position.z, car.GetComponent<Rigidbody>().velocity.magnitude, UIHealthBar.currentHealthBar,
                    UIHealthBar.currentBulletBar, UIMissile.missileCount, UIScore.score, Find<OnTriggerDestroy>().Count(), moved));
            }
        }
        Console.WriteLine("240 s of game time passed with no end screen");
    }

    static void End(string level, float at)
    {
        // The outcome is read before the frame that draws the end screen.
        bool win = BossOnTriggerDestroy.win;
        var pause = GameObject.FindGameObjectWithTag("Pause").GetComponent<Pause>();
        Frame();
        // The end screen is taken to be the one full-width item drawn; First throws if there is
        // none.
        Console.WriteLine(string.Format("{0,6:0.0} s: {1} screen ({2}); health {3:0}, boss health {4:0.0}, score {5}; Pause enabled {6}, car control enabled {7}",
            at, win ? "win" : "game-over", GUI.drawn.First(d => d.position.width == Screen.width).content, UIHealthBar.currentHealthBar, UIBossHealth.currentHealthBar,
            UIScore.score, pause.enabled, GameObject.FindGameObjectWithTag("CarControl").GetComponent<UICarControl>().enabled));
        if (win)
        {
            Click(new Rect(Screen.width / 3, Screen.height / 1.7f, Screen.width / 3.1f, Screen.height / 8));
            if (level == "Level5")
            {
                Console.WriteLine("Next: " + string.Join(", ", GUI.drawn.Where(d => d.position.width == Screen.width).Select(d => d.content)));
                Click(new Rect(Screen.width / 2.3f, Screen.height / 1.75f, Screen.width / 7, Screen.height / 7));
            }
        }
        else
        {
            // On the game-over screen, this clicks its button.
            Click(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f));
        }
        if (!win)
        {
            Console.WriteLine("game over cleared: " + !CarOnTriggerDestroy.gameOver);
        }
        // The saved levels are looked up under SavedLevel1 to SavedLevel5, and only keys that
        // exist are printed.
        for (int n = 1; n <= 5; n++)
        {
            if (PlayerPrefs.HasKey("SavedLevel" + n))
            {
                Console.WriteLine("saved: SavedLevel" + n + " = " + PlayerPrefs.GetInt("SavedLevel" + n));
            }
        }
    }

    static System.Collections.Generic.IEnumerable<GameObject> Find<T>() where T : Component
    {
        // This returns the objects of every component of type T that FindObjectsOfType returns.
        return UnityEngine.Object.FindObjectsOfType<T>().Select(c => c.gameObject);
    }

    // The one pointer: held on the Bullets button, pressed once on the Missile button, or up.
    static void Pointer(string want)
    {
        Rect bullets = new Rect(Screen.width / 1.18f, Screen.height / 1.22f, Screen.width / 8, Screen.height / 6);
        // This button has the same size and x as Bullets but sits higher, because GUI y counts
        // down from the top.
        Rect missile = new Rect(Screen.width / 1.18f, Screen.height / 1.55f, Screen.width / 8, Screen.height / 6);
        // Input.mousePosition counts y from the bottom, so it is flipped back to GUI coordinates
        // before the test.
        bool onBullets = mouseHeld && bullets.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        // Bullets are pressed only if the pointer is up or already on Bullets. Held anywhere else,
        // the else branch lets go first, which takes one extra frame.
        if (want == "bullets" && (onBullets || !mouseHeld))
        {
            Press(bullets, true);
        }
        else if (want == "missile")
        {
            Press(missile, true);
        }
        else
        {
            Press(bullets, false);
        }
    }

    static void Press(Rect at, bool held)
    {
        // The rect center is converted from GUI y (from the top) to mouse y (from the bottom).
        Input.mousePosition = new Vector3(at.center.x, Screen.height - at.center.y, 0f);
        Input.SetMouseButton(0, held);
        mouseHeld = held;
    }

    // Press and release inside a GUI rect, a frame each, after letting go of what was held.
    static void Click(Rect at)
    {
        // A held pointer is released for a frame first, so the press below is seen as a new click.
        if (mouseHeld)
        {
            Press(at, false);
            Frame();
        }
        Press(at, true);
        Frame();
        Press(at, false);
        Frame();
    }

    // One frame; a change of scene is printed with the loading number it was asked with.
    static void Frame()
    {
        // Engine.Frame can finish a pending load at its end, so the name is compared around it.
        string before = Application.loadedLevelName;
        Engine.Frame();
        if (Application.loadedLevelName != before)
        {
            // The build index comes from Scenes.buildOrder, next to the loadScreenNumber that
            // LoadingScreens used for the load.
            Console.WriteLine("scene " + before + " -> " + Application.loadedLevelName + " (build index "
                + Array.IndexOf(Scenes.buildOrder, Application.loadedLevelName) + ", loadScreenNumber " + LoadingScreens.loadScreenNumber + ")");
        }
    }
}
