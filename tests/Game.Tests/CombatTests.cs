// The player's weapons, enemy hits, damage and game over, the boss fight and win, and
// pickups, with the tables by level that they rest on. Each test plays in a level scene whose
// countdown is held, so that nothing else spawns.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests drive the game through Play and Engine and read or set the game's static fields
/// (health, bullet bar, missile count, score, boss health) directly, so every test first loads a
/// level and checks each value after the frame that changes it.
/// </summary>
public class CombatTests
{
    /// <summary>
    /// Indexed from zero, so levels[n] is Level n+1, which is the level after Level n in
    /// NextSavesEachLevelAndLoadsTheOneAfter.
    /// </summary>
    static readonly string[] levels = { "Level1", "Level2", "Level3", "Level4", "Level5" };

    /// <summary>
    /// Built from the current screen size; at the default 1280 x 720, Bullets is about (1085, 590,
    /// 160 x 120), and Screen.width / 8 is integer division.
    /// </summary>
    static Rect Bullets { get { return new Rect(Screen.width / 1.18f, Screen.height / 1.22f, Screen.width / 8, Screen.height / 6); } }
    static Rect MissileButton { get { return new Rect(Screen.width / 1.18f, Screen.height / 1.55f, Screen.width / 8, Screen.height / 6); } }
    /// <summary>
    /// At 1280 x 720 Next is about (426, 424, 413 x 90); Screen.width / 3 is integer division, so
    /// 1280 / 3 gives 426.
    /// </summary>
    static Rect Next { get { return new Rect(Screen.width / 3, Screen.height / 1.7f, Screen.width / 3.1f, Screen.height / 8); } }

    /// <summary>
    /// Single throws unless exactly one is found, so a scene with none or several fails the test
    /// here.
    /// </summary>
    static EnemyController Controller { get { return Play.All<EnemyController>().Single(); } }
    /// <summary>
    /// The prefabs come from the fields of the scene's Firing and EnemyController and are not built
    /// by the tests.
    /// </summary>
    static GameObject Laser { get { return Play.All<Firing>().Single().laserPrefab.gameObject; } }
    static GameObject Missile { get { return Play.All<Firing>().Single().missilePrefab.gameObject; } }
    static GameObject EnemyLaser { get { return Controller.enemy1Prefab.GetComponent<LaserGunEnemy>().enemyLaserPrefab.gameObject; } }

    // Puts the prefab where the target is and runs the physics step in which they meet.
    static void Hit(GameObject prefab, GameObject target)
    {
        Play.Spawn(prefab, target.transform.position);
        // Assertions right after Hit see only this one frame; whatever needs a later frame gets
        // another Engine.Frame.
        Engine.Frame();
    }

    // Something whose part is named as an enemy's is: a clone's children keep their names.
    static GameObject Part(string name)
    {
        var go = new GameObject("Hazard");
        Scenes.Box(Scenes.Child(go, name, Vector3.zero), new Vector3(1f, 1f, 1f), true);
        // Engine.Prefab keeps the object out of the live scene, so it only meets the car once Hit
        // spawns a copy.
        return Engine.Prefab(go);
    }

    static GameObject Boss()
    {
        return Play.Spawn(Controller.enemyBossPrefab, new Vector3(0f, 0f, 100f));
    }

    [Fact]
    public void BulletsButtonFiresALaserABulletUntilTheBarIsEmpty()
    {
        Play.Level("Level1", true);
        Play.Hold(Bullets, true);
        // The button is held for thirty frames; three to five lasers may come out, and each costs
        // one point of the bullet bar, so four lasers leave 96.
        Play.Frames(30);
        Play.Hold(Bullets, false);
        // One frame after release, fireBullets must be false.
        Engine.Frame();
        Assert.False(Firing.fireBullets);
        int lasers = Play.Named("Laser(Clone)").Length;
        Assert.InRange(lasers, 3, 5);
        Assert.Equal(100f - lasers, UIHealthBar.currentBulletBar);

        // With the bar empty, thirty more held frames must add no laser.
        UIHealthBar.currentBulletBar = 0f;
        Play.Hold(Bullets, true);
        Play.Frames(30);
        Assert.Equal(lasers, Play.Named("Laser(Clone)").Length);
        Play.Hold(Bullets, false);

        // The hand brake is a repeat button and the flag follows it: true in the frame it is held,
        // false in the frame after release. At 1280 x 720 it is about (28, 590, 160 x 120).
        Rect brake = new Rect(Screen.width / 45f, Screen.height / 1.22f, Screen.width / 8f, Screen.height / 6);
        Play.Hold(brake, true);
        Engine.Frame();
        Assert.True(HoverMotor.handBrakeButton);
        Play.Hold(brake, false);
        Engine.Frame();
        Assert.False(HoverMotor.handBrakeButton);
    }

    [Fact]
    public void MissilesStopAtZeroAndFireAgainAfterAPickup()
    {
        GameObject car = Play.Level("Level1", true);
        // One click gives one missile, and the count drops from 20 to 19.
        Play.Click(MissileButton);
        Assert.Single(Play.Named("Missile(Clone)"));
        Assert.Equal(19, UIMissile.missileCount);

        // From a count of 1 the click takes it to 0 and sets stopMissile; of this click and the
        // next, only one adds a missile, leaving two in all.
        UIMissile.missileCount = 1;
        Play.Click(MissileButton);
        Assert.Equal(0, UIMissile.missileCount);
        Assert.True(Firing.stopMissile);
        Play.Click(MissileButton);
        Assert.Equal(2, Play.Named("Missile(Clone)").Length);

        // A missile pickup adds one missile and clears stopMissile, so the next click fires the
        // third: 0 + 1 - 1 = 0.
        Hit(EnemyController.missilePrefab, car);
        Assert.False(Firing.stopMissile);
        Play.Click(MissileButton);
        Assert.Equal(3, Play.Named("Missile(Clone)").Length);
        Assert.Equal(0, UIMissile.missileCount);
    }

    [Fact]
    public void LaserMissileAndCarDestroyAnEnemyForPointsButTheCarTriggerForNothing()
    {
        GameObject car = Play.Level("Level1", true);
        GameObject prefab = Controller.enemy2Prefab;
        // Each hitter meets its own enemy, spawned at z = 300 or z = 600, so the two hits happen
        // apart.
        foreach (GameObject hitter in new[] { Laser, Missile })
        {
            GameObject enemy = Play.Spawn(prefab, new Vector3(0f, 0f, hitter == Laser ? 300f : 600f));
            Hit(hitter, enemy);
            Assert.Empty(Play.Named("Enemy2(Clone)"));
        }
        // The car itself makes the third kill: three enemies, three explosions and 60 points, that
        // is 20 each.
        Play.Spawn(prefab, car.transform.position);
        Engine.Frame();
        Assert.Empty(Play.Named("Enemy2(Clone)"));
        Assert.Equal(3, Play.Named("Explosion(Clone)").Length);
        Assert.Equal(60, UIScore.score);

        // An enemy at the CarTrigger's place still vanishes but adds no explosion and no points.
        Play.Spawn(prefab, Play.Named("CarTrigger").Single().transform.position);
        Engine.Frame();
        Assert.Empty(Play.Named("Enemy2(Clone)"));
        Assert.Equal(3, Play.Named("Explosion(Clone)").Length);
        Assert.Equal(60, UIScore.score);
    }

    [Fact]
    public void DropsFollowTheLevelOdds()
    {
        string[] scenes = { "Level1", "Level2", "Level3", "Level4", "Level5", "Arena" };
        int[] missileIn20 = { 12, 10, 7, 5, 3, 0 }, healthIn20 = { 4, 4, 3, 2, 1, 0 };
        for (int level = 0; level < scenes.Length; level++)
        {
            Play.Level(scenes[level], true);
            // Seeding with the level index makes each scene's 300 kills draw the same sequence on
            // every run.
            UnityEngine.Random.InitState(level);
            int missiles = 0, health = 0, kills = 300;
            for (int i = 0; i < kills; i++)
            {
                GameObject enemy = Play.Spawn(Controller.enemy1Prefab, new Vector3(0f, 50f, 2000f));
                Hit(Laser, enemy);
                missiles += Play.Named("MissilePickup(Clone)").Length;
                health += Play.Named("HealthPickup(Clone)").Length;
                // Drops and the laser are destroyed after each kill so that the next count sees
                // only new drops; the Engine.Frame below carries out the Destroy, which happens at
                // the end of a frame.
                foreach (GameObject drop in Play.Named("MissilePickup(Clone)").Concat(Play.Named("HealthPickup(Clone)")).Concat(Play.Named("Laser(Clone)")))
                {
                    Object.Destroy(drop);
                }
                Engine.Frame();
            }
            // Rates are given out of 20 per kill. On Level1, missiles at 12/20 = 0.6 must fall
            // between 0.52 and 0.68, that is 156 to 204 of 300; health at 4/20 = 0.2 needs 45 to
            // 75. Arena expects none.
            Assert.InRange(missiles / (float)kills, missileIn20[level] / 20f - 0.08f, missileIn20[level] / 20f + 0.08f);
            Assert.InRange(health / (float)kills, healthIn20[level] / 20f - 0.05f, healthIn20[level] / 20f + 0.05f);
        }
    }

    [Fact]
    public void DamageDestroysTheCarAtZeroAndRetryReloadsTheLevel()
    {
        GameObject car = Play.Level("Level1", true);
        // On Level1 an enemy laser costs 1 (100 to 99) and an enemy trigger costs 7 (99 to 92).
        Hit(EnemyLaser, car);
        Assert.Equal(99f, UIHealthBar.currentHealthBar);
        Hit(Part("EnemyTrigger"), car);
        Assert.Equal(92f, UIHealthBar.currentHealthBar);

        // From 5, a hit of 7 leaves 0, not -2: health stops at zero, the car is gone and the game
        // is over.
        UIHealthBar.currentHealthBar = 5f;
        Hit(Part("EnemyTrigger"), car);
        Assert.Equal(0f, UIHealthBar.currentHealthBar);
        Assert.True(CarOnTriggerDestroy.gameOver);
        Assert.Null(GameObject.FindGameObjectWithTag("Car"));
        // The game over screen is drawn on the next frame, at full screen width, with Pause turned
        // off.
        Engine.Frame();
        Assert.Equal(Screen.width, Play.Drawn("gameOver").position.width);
        Assert.False(Play.All<Pause>().Single().enabled);

        // Retry is about (441, 424, 400 x 85) at 1280 x 720; it clears gameOver and reloads Level1
        // through load screen 2.
        Play.Click(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f));
        Assert.False(CarOnTriggerDestroy.gameOver);
        Assert.Equal(2, LoadingScreens.loadScreenNumber);
        Assert.Equal("Level1", Application.loadedLevelName);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Car"));
    }

    [Fact]
    public void EnemyLasersCostOneToFiveByLevelAndTheEnemyTriggerSeven()
    {
        // Level n's enemy laser costs n points, so Level3 leaves 97.
        for (int n = 1; n <= 5; n++)
        {
            Hit(EnemyLaser, Play.Level("Level" + n, true));
            Assert.Equal(100f - n, UIHealthBar.currentHealthBar);
        }
        // In Arena the enemy laser costs nothing, while the trigger still costs 7: 100 to 93.
        GameObject car = Play.Level("Arena", true);
        Hit(EnemyLaser, car);
        Assert.Equal(100f, UIHealthBar.currentHealthBar);
        Hit(Part("EnemyTrigger"), car);
        Assert.Equal(93f, UIHealthBar.currentHealthBar);
    }

    [Fact]
    public void RetryLoadsEachLevelByItsNumber()
    {
        // Load screen numbers for Level1 to Level5 in order: Level1 uses 2, the others 5 to 8.
        int[] numbers = { 2, 5, 6, 7, 8 };
        for (int n = 0; n < 5; n++)
        {
            GameObject car = Play.Level(levels[n], true);
            // With health at 1, one enemy laser ends the game, since it costs at least 1 on every
            // level.
            UIHealthBar.currentHealthBar = 1f;
            Hit(EnemyLaser, car);
            Play.Click(new Rect(Screen.width / 2.9f, Screen.height / 1.7f, Screen.width / 3.2f, Screen.height / 8.5f));
            Assert.Equal(numbers[n], LoadingScreens.loadScreenNumber);
            Assert.Equal(levels[n], Application.loadedLevelName);
        }
    }

    [Fact]
    public void BossFallsToLasersAndMissilesAndNextSavesAndLoadsTheNextLevel()
    {
        Play.Level("Level1", true);
        GameObject boss = Boss();
        // For the boss on Level1, a laser costs 2 (100 to 98) and a missile 2.5 (98 to 95.5).
        Hit(Laser, boss);
        Assert.Equal(98f, UIBossHealth.currentHealthBar);
        Hit(Missile, boss);
        Assert.Equal(95.5f, UIBossHealth.currentHealthBar);

        // From 2, one laser empties the bar, the boss script is gone and win is set; the winner
        // screen comes on the next frame, with Pause and car control off.
        UIBossHealth.currentHealthBar = 2f;
        Hit(Laser, boss);
        Assert.True(BossOnTriggerDestroy.win);
        Assert.Empty(Play.All<BossOnTriggerDestroy>());
        Engine.Frame();
        Assert.Equal(Screen.width, Play.Drawn("winner").position.width);
        Assert.False(Play.All<Pause>().Single().enabled);
        Assert.False(Play.All<UICarControl>().Single().enabled);

        // Next stores 1 under SavedLevel1 and loads Level2 through load screen 5.
        Play.Click(Next);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel1"));
        Assert.Equal(5, LoadingScreens.loadScreenNumber);
        Assert.Equal("Level2", Application.loadedLevelName);
    }

    [Fact]
    public void BossLasersCostLessEachLevelAndMissilesTwoAndAHalf()
    {
        // Boss laser cost by level, Level1 to Level5; compared to four decimal places because
        // results such as 100 - 0.9 are not exact in float.
        float[] cost = { 2f, 1.5f, 0.9f, 0.5f, 0.2f };
        for (int n = 0; n < 5; n++)
        {
            Play.Level(levels[n], true);
            Hit(Laser, Boss());
            Assert.Equal(100f - cost[n], UIBossHealth.currentHealthBar, 4);
        }
        // In Arena a laser does not hurt the boss, and a missile costs 2.5 as on Level1.
        Play.Level("Arena", true);
        GameObject boss = Boss();
        Hit(Laser, boss);
        Assert.Equal(100f, UIBossHealth.currentHealthBar);
        Hit(Missile, boss);
        Assert.Equal(97.5f, UIBossHealth.currentHealthBar);
    }

    [Fact]
    public void NextSavesEachLevelAndLoadsTheOneAfter()
    {
        for (int n = 1; n <= 4; n++)
        {
            Play.Level("Level" + n, true);
            // 0.1 is below every laser cost from Level1 to Level4, so one hit wins.
            UIBossHealth.currentHealthBar = 0.1f;
            Hit(Laser, Boss());
            Play.Click(Next);
            // Next from Level n stores n, then loads screen n + 4 and the next level: from Level2,
            // screen 6 and Level3.
            Assert.Equal(n, PlayerPrefs.GetInt("SavedLevel" + n));
            Assert.Equal(n + 4, LoadingScreens.loadScreenNumber);
            Assert.Equal(levels[n], Application.loadedLevelName);
        }
    }

    [Fact]
    public void Level5ShowsComingSoonAndOkGoesBackToLevel1()
    {
        Play.Level("Level5", true);
        UIBossHealth.currentHealthBar = 0.1f;
        Hit(Laser, Boss());
        // Next on Level5 stays on Level5, draws comingSoon and saves nothing; its OK button, about
        // (557, 411, 182 x 102) at 1280 x 720, goes to Level1 through screen 2.
        Play.Click(Next);
        Assert.Equal("Level5", Application.loadedLevelName);
        Assert.NotNull(Play.Drawn("comingSoon"));
        Assert.False(PlayerPrefs.HasKey("SavedLevel5"));

        Play.Click(new Rect(Screen.width / 2.3f, Screen.height / 1.75f, Screen.width / 7, Screen.height / 7));
        Assert.Equal(2, LoadingScreens.loadScreenNumber);
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void PickupsRestoreHealthAndAmmoAndVanish()
    {
        GameObject car = Play.Level("Level1", true);
        // A health pickup adds 25 (50 to 75), leaves a sound clone and is itself removed.
        UIHealthBar.currentHealthBar = 50f;
        Hit(EnemyController.healthPrefab, car);
        Assert.Equal(75f, UIHealthBar.currentHealthBar);
        Assert.Single(Play.Named("HealthSound(Clone)"));
        Assert.Empty(Play.Named("HealthPickup(Clone)"));

        // A missile pickup adds 5 to the bullet bar (50 to 55) and one missile (5 to 6), and
        // clears stopMissile.
        UIHealthBar.currentBulletBar = 50f;
        UIMissile.missileCount = 5;
        Firing.stopMissile = true;
        Hit(EnemyController.missilePrefab, car);
        Assert.Equal(55f, UIHealthBar.currentBulletBar);
        Assert.Equal(6, UIMissile.missileCount);
        Assert.False(Firing.stopMissile);
        Assert.Single(Play.Named("MissileSound(Clone)"));
        Assert.Empty(Play.Named("MissilePickup(Clone)"));
    }

    [Fact]
    public void PickupsStopAtTheirCaps()
    {
        GameObject car = Play.Level("Level1", true);
        // The caps hold: health 90 + 25 and bullets 98 + 5 both stop at 100, and missiles already
        // at 20 stay at 20.
        UIHealthBar.currentHealthBar = 90f;
        UIHealthBar.currentBulletBar = 98f;
        UIMissile.missileCount = 20;
        Hit(EnemyController.healthPrefab, car);
        Hit(EnemyController.missilePrefab, car);
        Assert.Equal(100f, UIHealthBar.currentHealthBar);
        Assert.Equal(100f, UIHealthBar.currentBulletBar);
        Assert.Equal(20, UIMissile.missileCount);
    }
}
