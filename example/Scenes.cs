// The host's scenes, built in code the way the Unity scenes hold them: GameObjects with the game's
// components and their inspector values, blank placeholder textures and skins with the style names
// the scripts ask for. The build order puts Level1 at 2 and Level2..Level5 at 5..8.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Engine's build order fills in AddScene order, so LoadingScreens' index maps onto this list
    /// only because Register adds the scenes in this order.
    /// </summary>
    public static readonly string[] buildOrder = { "MainMenu", "CarSelection", "Level1", "LevelSelect", "LoadingScreens", "Level2", "Level3", "Level4", "Level5" };

    public static void Register()
    {
        foreach (string name in buildOrder)
        {
            if (name == "CarSelection")
            {
                Engine.AddScene(name, CarSelectionScene);
            }
            else if (name == "LoadingScreens")
            {
                Engine.AddScene(name, LoadingScene);
            }
            else if (name.StartsWith("Level") && name != "LevelSelect")
            {
                Engine.AddScene(name, Level);
            }
            else
            {
                // MainMenu and the scene after car selection hold none of the game's scripts.
                Engine.AddScene(name, () => { });
            }
        }
    }

    public static Texture Tex(string name)
    {
        return new Texture { name = name };
    }

    /// <summary>
    /// This creates one custom style per name, in the order given; the scripts look these styles up
    /// by name, for example "Pause" or "ScoreLabel".
    /// </summary>
    public static GUISkin Skin(params string[] styles)
    {
        var skin = new GUISkin { name = "Skin" };
        skin.customStyles = new GUIStyle[styles.Length];
        for (int i = 0; i < styles.Length; i++)
        {
            skin.customStyles[i] = new GUIStyle { name = styles[i] };
        }
        return skin;
    }

    public static GameObject Child(GameObject parent, string name, Vector3 localPosition)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        // The offset is applied once, from the parent's position at creation time.
        go.transform.position = parent.transform.position + localPosition;
        return go;
    }

    public static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    public static Rigidbody Body(GameObject go, float drag, bool gravity)
    {
        var body = go.AddComponent<Rigidbody>();
        body.drag = drag;
        body.useGravity = gravity;
        return body;
    }

    public static void CarSelectionScene()
    {
        var admob = new GameObject("AdmobObject");
        var ads = admob.AddComponent<GoogleMobileAdsDemoScript>();
        ads.adUnitId = "car-selection-banner";
        // This overrides the component's default of Top.
        ads.adPosition = GoogleMobileAds.Api.AdPosition.Bottom;

        var selection = new GameObject("CarSelection").AddComponent<CarSelection>();
        selection.noLeft = Tex("noLeft");
        selection.noRight = Tex("noRight");
        selection.bar = Tex("bar");
        selection.mySkin = Skin("Back");
        selection.AdmobObject = admob;
        var previews = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            previews[i] = new GameObject("PreviewCar" + (i + 1));
            previews[i].AddComponent<CarRotateScript>().rotateSpeed = 30f;
            // Only the first preview starts active.
            previews[i].SetActive(i == 0);
        }
        selection.car1 = previews[0];
        selection.car2 = previews[1];
        selection.car3 = previews[2];
        selection.car4 = previews[3];
    }

    public static void LoadingScene()
    {
        new GameObject("LoadingScreens").AddComponent<LoadingScreens>().loadingTex = Tex("loading");
    }

    // A shot that flies along its own z at about 0.08 x force units a second.
    public static GameObject Shot(string name, string tag, float force)
    {
        var shot = new GameObject(name) { tag = tag };
        // The shot uses drag 10 and no gravity. At force 5000 it flies about 400 units per second
        // forward; enemy shots at -3750 and -2500 fly toward -z at about 300 and 200.
        Body(shot, 10f, false);
        shot.AddComponent<UnityEngine.ConstantForce>().relativeForce = new Vector3(0f, 0f, force);
        // The trigger box is 10 long along the flight axis.
        Box(shot, new Vector3(0.5f, 0.5f, 10f), true);
        // Each call makes a new prefab, so every enemy gets its own EnemyLaser asset.
        return Engine.Prefab(shot);
    }

    public static GameObject Car(int number, float topSpeed, GameObject laser, GameObject missile)
    {
        var car = new GameObject("Car" + number) { tag = "Car" };
        // Every car prefab starts at z = 20, so its spawned copies start there too unless they are
        // moved on spawn.
        car.transform.position = new Vector3(0f, 0f, 20f);
        Body(car, 1f, true);
        var motor = car.AddComponent<HoverMotor>();
        motor.topSpeed = topSpeed;
        motor.turnSpeed = 1f;
        motor.upSpeed = 1f;
        motor.turnRotationAngle = 10f;
        motor.turnRotationSeekSpeed = 0.3f;
        // The spark and sound are empty prefabs, kept out of the scene so that only their copies
        // appear.
        motor.spark = Engine.Prefab(new GameObject("Spark"));
        motor.collisionSound = Engine.Prefab(new GameObject("CollisionSound"));
        car.AddComponent<BgTrigger>();
        car.AddComponent<CarOnTriggerDestroy>();
        var guns = car.AddComponent<Firing>();
        guns.laserPrefab = laser.transform;
        guns.missilePrefab = missile.transform;
        guns.fireFreq = 0.15f;
        // The collider sits on a child at zero offset. Collider.attachedRigidbody walks up from it
        // to the car's body.
        Box(Child(car, "CarCollider", Vector3.zero), new Vector3(3f, 2f, 5f), true);
        // Engine.Prefab recurses into the children, so CarCollider leaves the scene too.
        return Engine.Prefab(car);
    }

    public static GameObject Enemy(int number, float x, int points)
    {
        var enemy = new GameObject("Enemy" + number);
        // Each enemy prefab fixes its lane at x; Level uses -8, 0 and 8.
        enemy.transform.position = new Vector3(x, 0f, 0f);
        Body(enemy, 2f, true);
        enemy.AddComponent<HoverMotorEnemy>().topSpeed = 60f;
        var gun = enemy.AddComponent<LaserGunEnemy>();
        gun.enemyLaserPrefab = Shot("EnemyLaser", "EnemyLaser", -3750f).transform;
        gun.fireFreq = 4f;
        var hit = enemy.AddComponent<OnTriggerDestroy>();
        hit.explosion = Engine.Prefab(new GameObject("Explosion"));
        hit.points = points;
        Box(Child(enemy, "EnemyTrigger", Vector3.zero), new Vector3(4f, 3f, 6f), true);
        return Engine.Prefab(enemy);
    }

    public static GameObject Boss()
    {
        var boss = new GameObject("Boss");
        Body(boss, 2f, true);
        boss.AddComponent<BossHoverMotor>().turnSpeed = 1f;
        var gun = boss.AddComponent<BossMissileFire>();
        // The boss missile carries the EnemyLaser tag, the same tag as the enemies' lasers.
        gun.missilePrefab = Shot("BossMissile", "EnemyLaser", -2500f).transform;
        gun.fireFreq = 1f;
        boss.AddComponent<BossOnTriggerDestroy>();
        // The boss's trigger box is on the boss itself, not on a child.
        Box(boss, new Vector3(8f, 5f, 8f), true);
        return Engine.Prefab(boss);
    }

    static GameObject Pickup(GameObject pickup)
    {
        Box(pickup, new Vector3(3f, 3f, 3f), true);
        return Engine.Prefab(pickup);
    }

    // The 80 segments of the endless track, each with its ground and its "BnTrigger" zone; zone
    // n is on segment n - 1.
    public static InfiniteBG Track()
    {
        var track = new GameObject("InfiniteBG").AddComponent<InfiniteBG>();
        track.BG = new GameObject[80];
        for (int k = 0; k < 80; k++)
        {
            var segment = new GameObject("Segment" + k);
            // The ground is 137 long, centered 68.5 ahead, so it spans z 0 to 137 from the segment
            // origin. Its top sits at y = -9.
            Box(Child(segment, "Ground", new Vector3(0f, -10f, 68.5f)), new Vector3(60f, 2f, 137f), false);
            // Each segment has a 40-high trigger zone over the same z span.
            Box(Child(segment, "B" + (k + 1) + "Trigger", new Vector3(0f, 10f, 68.5f)), new Vector3(60f, 40f, 137f), true);
            track.BG[k] = segment;
        }
        return track;
    }

    /// <summary>
    /// Every level is built identically; only its scene name differs.
    /// </summary>
    public static void Level()
    {
        // These style names are the ones the level's scripts ask the skin for.
        GUISkin skin = Skin("ScoreLabel", "Bullets", "HandBrake", "Missile", "Pause");
        // One laser prefab and one missile prefab are shared by all four cars.
        GameObject laser = Shot("Laser", "Laser", 5000f), missile = Shot("Missile", "Missile", 5000f);

        var cars = new GameObject("PlayerCarController");
        var spawner = cars.AddComponent<PlayerCarController>();
        // The cars' top speeds are 90, 100, 95 and 110.
        spawner.car1 = Car(1, 90f, laser, missile);
        spawner.car2 = Car(2, 100f, laser, missile);
        spawner.car3 = Car(3, 95f, laser, missile);
        spawner.car4 = Car(4, 110f, laser, missile);

        var timer = new GameObject("StartTimer").AddComponent<StartTimer>();
        // The countdown runs 3 s of game time, about 150 frames at 0.02 s each.
        timer.countdown = 3f;
        timer.inGameGuiSkin = skin;

        // Camera.main finds the camera by this tag.
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<CarCameraFollow>();
        new GameObject("Plane").AddComponent<PlanFit>();

        Track();
        var carTrigger = new GameObject("CarTrigger");
        carTrigger.AddComponent<TriggerFollowCar>();
        // CarTrigger has a wide, thin trigger box: 200 across, 100 high and 4 deep.
        Box(carTrigger, new Vector3(200f, 100f, 4f), true);

        var enemies = new GameObject("EnemyController").AddComponent<EnemyController>();
        // Enemy points rise with the lane: 10 at x -8, 20 at x 0 and 30 at x 8.
        enemies.enemy1Prefab = Enemy(1, -8f, 10);
        enemies.enemy2Prefab = Enemy(2, 0f, 20);
        enemies.enemy3Prefab = Enemy(3, 8f, 30);
        enemies.enemyBossPrefab = Boss();
        var ammo = new GameObject("MissilePickup");
        ammo.AddComponent<MissileCollection>().missileCollisionSound = Engine.Prefab(new GameObject("MissileSound"));
        enemies.missileCollectionPrefab = Pickup(ammo);
        var health = new GameObject("HealthPickup");
        health.AddComponent<HealthCollection>().healthCollisionSound = Engine.Prefab(new GameObject("HealthSound"));
        enemies.healthCollectionPrefab = Pickup(health);

        var ui = new GameObject("UI");
        var bars = ui.AddComponent<UIHealthBar>();
        bars.healthHUD = Tex("healthHUD");
        bars.bulletBar = Tex("bulletBar");
        bars.healthBar = Tex("healthBar");
        bars.maxHealthBar = 100f;
        bars.maxBulletBar = 100f;
        var bossBar = ui.AddComponent<UIBossHealth>();
        bossBar.healthHUD = Tex("bossHUD");
        bossBar.healthBar = Tex("bossBar");
        bossBar.maxHealthBar = 100f;
        var missiles = ui.AddComponent<UIMissile>();
        missiles.missileTex = Tex("missileTex");
        missiles.inGameGuiSkin = skin;
        var score = ui.AddComponent<UIScore>();
        score.scoreTex = Tex("scoreTex");
        score.inGameGuiSkin = skin;

        // Program.End finds the CarControl and Pause objects by these tags to report whether they
        // are enabled.
        new GameObject("CarControl") { tag = "CarControl" }.AddComponent<UICarControl>().inGameGuiSkin = skin;
        new GameObject("Pause") { tag = "Pause" }.AddComponent<Pause>().inGameGuiSkin = skin;
        new GameObject("GameOver").AddComponent<GameOver>().gameOver = Tex("gameOver");
        var winning = new GameObject("Winning").AddComponent<Winning>();
        winning.winner = Tex("winner");
        winning.comingSoonTex = Tex("comingSoon");
    }
}
