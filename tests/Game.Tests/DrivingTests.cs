// The hover car and the cameras.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the hover car and the cameras through scenes built by the shared helpers, stepping frames
/// and checking positions, speeds, field of view and spawned objects. Drive builds a ground box, a
/// start timer with the given countdown and one player car, then returns the car by its Car tag.
/// The assertions read static fields such as HoverMotor.speed and EnemyController.bossCameraFOV,
/// and these persist between tests. For that reason Drive resets CarSelection.carcount, and the
/// chase-camera test clears the boss flag both before and after it uses it.
/// </summary>
public class DrivingTests
{
    // Ground whose top is at y = -9, the race countdown and the chosen car, as the levels have them.
    static GameObject Drive(float countdown)
    {
        // The car choice is static and persists across tests, so it is set back to the first car
        // before each scene load.
        CarSelection.carcount = 0;
        Play.Scene("Level1", () =>
        {
            Scenes.Box(Scenes.Child(new GameObject("Road"), "Ground", new Vector3(0f, -10f, 400f)), new Vector3(60f, 2f, 1000f), false);
            var timer = new GameObject("StartTimer").AddComponent<StartTimer>();
            timer.countdown = countdown;
            timer.inGameGuiSkin = Scenes.Skin("ScoreLabel");
            GameObject laser = Scenes.Shot("Laser", "Laser", 5000f);
            new GameObject("PlayerCarController").AddComponent<PlayerCarController>().car1 = Scenes.Car(1, 100f, laser, laser);
        });
        // The caller gets the car by its Car tag once the scene has loaded.
        return GameObject.FindGameObjectWithTag("Car");
    }

    [Fact]
    public void CarHoversThrustsSteersBrakesAndSparks()
    {
        GameObject car = Drive(3f);
        // 2.9 s is just short of the 3 s countdown, so the race has not started yet.
        Play.Seconds(2.9f);
        // Lift holds the car above the ground, with no thrust before the start.
        Assert.InRange(car.transform.position.y, -8f, 1f);
        Assert.Equal(0f, HoverMotor.speed);

        Play.Seconds(0.2f);
        Assert.True(StartTimer.raceStart);
        float speed = HoverMotor.speed, z = car.transform.position.z;
        Play.Frames(10);
        // Ten frames add 3 to the speed, which is a gain of 0.3 per frame.
        Assert.Equal(speed + 3f, HoverMotor.speed, 3);
        Assert.True(car.transform.position.z > z);
        car.GetComponent<HoverMotor>().topSpeed = 6f;
        Play.Frames(20);
        // With topSpeed 6 the speed stops at the cap. The 6.3 upper bound allows one 0.3 step past
        // it, and the five further frames show that it does not keep climbing.
        Assert.InRange(HoverMotor.speed, 6f, 6.3f);
        Play.Frames(5);
        Assert.InRange(HoverMotor.speed, 6f, 6.3f);

        float x = car.transform.position.x;
        Input.SetAxis("Horizontal", 0.5f);
        Play.Frames(11);
        // The axis is read in Update, so the steps after the first frame move the car.
        Assert.InRange(car.transform.position.x - x, 4.95f, 5.05f);
        Assert.True(car.transform.eulerAngles.z > 180f, "the car rolls into the turn");
        Input.SetAxis("Horizontal", 0f);

        Input.SetButton("space", true);
        // A single frame with space held brings the speed to exactly zero.
        Engine.Frame();
        Assert.Equal(0f, HoverMotor.speed);
        Input.SetButton("space", false);

        // The car gets a box, and a unit wall box is placed at its centre, so the two overlap on
        // the next frame. That overlap should spawn one spark and a collision sound parented to
        // the car.
        Scenes.Box(car, new Vector3(3f, 2f, 5f), false);
        Scenes.Box(new GameObject("Wall"), new Vector3(1f, 1f, 1f), false).transform.position = car.transform.position;
        Engine.Frame();
        Assert.Single(Play.Named("Spark(Clone)"));
        Assert.Equal(car.transform, Play.Named("CollisionSound(Clone)").Single().transform.parent);
    }

    [Fact]
    public void AndroidSteersByTheAccelerometer()
    {
        // A zero countdown lets the race run from the first frame.
        GameObject car = Drive(0f);
        Input.SetAxis("Horizontal", 0.9f);
        Input.SetAxis("Vertical", -1f);
        Input.acceleration = new Vector3(0.4f, 0.5f, 0f);
        Engine.Frame();
        // Off Android the turn input is the Horizontal axis value, 0.9, not acceleration.x.
        Assert.Equal(0.9f, HoverMotor.turnInput);

        Application.platform = RuntimePlatform.Android;
        float y = car.transform.position.y;
        Play.Frames(5);
        // After the platform switch the turn input is acceleration.x, 0.4. The test also expects
        // the car to climb more than one unit in five frames.
        Assert.Equal(0.4f, HoverMotor.turnInput);
        Assert.True(car.transform.position.y > y + 1f);
    }

    [Fact]
    public void SmoothCameraEasesBehindItsTarget()
    {
        Play.Scene("Level1", () =>
        {
            var target = new GameObject("Target");
            target.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            var cam = new GameObject("Camera").AddComponent<SmoothCamera>();
            cam.transform.position = new Vector3(0f, 20f, 0f);
            cam.target = target.transform;
            cam.distanceBack = -10f;
            cam.distanceUp = 2f;
            cam.minimumHeight = 4f;
        });
        Transform camera = Play.Named("Camera").Single().transform;
        // The target sits at the origin facing +x. A distanceBack of -10 puts the goal at x -10,
        // and distanceUp 2 is raised to the minimumHeight of 4.
        var wanted = new Vector3(-10f, 4f, 0f);
        Engine.Frame();
        float first = (camera.position - wanted).magnitude;
        // The camera starts at (0, 20, 0), about 18.9 from the goal, so this range only rules out
        // a snap straight onto the goal on the first frame.
        Assert.InRange(first, 1f, 19f);
        Play.Seconds(2f);
        Assert.True((camera.position - wanted).magnitude < 0.05f);
        // The camera should look at a point 5 ahead of the target along its facing.
        Vector3 look = (new Vector3(5f, 0f, 0f) - camera.position).normalized;
        Assert.True((camera.forward - look).magnitude < 0.01f);
    }

    [Fact]
    public void ChaseCameraWidensWithSpeedAndPlaneFillsTheView()
    {
        // The boss flag is static and shared between tests, so it is cleared first.
        EnemyController.bossCameraFOV = false;
        Play.Scene("Level1", () =>
        {
            var car = new GameObject("Car") { tag = "Car" };
            Scenes.Body(car, 0f, false).velocity = new Vector3(0f, 0f, 40f);
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.AddComponent<CarCameraFollow>();
            new GameObject("Plane").AddComponent<PlanFit>();
        });
        Transform car = GameObject.FindGameObjectWithTag("Car").transform;
        Camera camera = Camera.main;
        Play.Seconds(1f);
        // At 40 units per second along z, the FOV should reach 80 within a second, with the camera
        // 6.4 behind the car and aimed at it.
        Assert.Equal(80f, camera.fieldOfView, 3);
        Assert.Equal(car.position.z - 6.4f, camera.transform.position.z, 2);
        Assert.True((camera.transform.forward - (car.position - camera.transform.position).normalized).magnitude < 0.01f);

        // Stopped, the FOV falls back to 60 and the plane settles in front of the camera.
        car.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Play.Frames(3);
        Assert.Equal(60f, camera.fieldOfView, 3);
        Transform plane = Play.Named("Plane").Single().transform;
        Vector3 front = camera.transform.position + camera.transform.forward * 10.3f;
        Assert.True((plane.position - front).magnitude < 0.01f);
        // tan 30° × 10.3 × 0.2 ≈ 1.19 gives the depth scale. The width scale is that times
        // 1280/720, about 2.11.
        float height = Mathf.Tan(60f * Mathf.Deg2Rad * 0.5f) * 10.3f * 0.2f;
        Assert.Equal(height, plane.localScale.z, 3);
        Assert.Equal(height * 1280f / 720f, plane.localScale.x, 3);

        // The boss flag overrides the speed-based FOV with 90 on the next frame. It is cleared
        // again afterwards so later tests start without it.
        EnemyController.bossCameraFOV = true;
        Engine.Frame();
        Assert.Equal(90f, camera.fieldOfView);
        EnemyController.bossCameraFOV = false;
    }
}
