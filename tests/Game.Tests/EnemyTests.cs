// Enemy waves, the boss and the enemy guns.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs full Level1 scenes, or a scene holding only the two guns, and checks when and where
/// enemies, the boss and their shots appear. Spawns are found by scanning every OnTriggerDestroy or
/// BossOnTriggerDestroy component after each frame. The timings rest on the 3 s countdown that
/// Play.Level leaves running. The drift test controls the height of new enemies by moving the
/// enemy1 prefab itself and then reads EnemyController.speed.
/// </summary>
public class EnemyTests
{
    [Fact]
    public void EnemiesSpawnAheadOnlyAfterTheStartAndThrustForward()
    {
        GameObject car = Play.Level("Level1", false);
        Play.Seconds(2.9f);
        Assert.False(StartTimer.raceStart);
        // Nothing spawns while the countdown runs.
        Assert.Empty(Play.All<OnTriggerDestroy>());

        var seen = new Dictionary<GameObject, float>();
        while (Time.time < 20f)
        {
            Engine.Frame();
            // Each enemy is checked once, on the first frame it is seen, and its spawn z is
            // recorded.
            foreach (OnTriggerDestroy enemy in Play.All<OnTriggerDestroy>().Where(e => !seen.ContainsKey(e.gameObject)))
            {
                float ahead = enemy.transform.position.z - car.transform.position.z;
                // New enemies must appear between 295 and 700 units ahead of the car.
                Assert.InRange(ahead, 295f, 700f);
                seen[enemy.gameObject] = enemy.transform.position.z;
            }
        }
        // Enemy1 from 2 s after the start, enemy3 from 10 s, enemy2 from 15 s.
        Assert.Equal(new[] { "Enemy1(Clone)", "Enemy2(Clone)", "Enemy3(Clone)" }, seen.Keys.Select(e => e.name).Distinct().OrderBy(n => n));
        GameObject first = seen.Keys.First();
        Assert.True(first.GetComponent<HoverMotorEnemy>().speed > 1f);
        // The enemy checked here should already be moving, with a speed above 1 and a z past its
        // spawn point.
        Assert.True(first.transform.position.z > seen[first]);
    }

    [Fact]
    public void DriftFollowsTheHeightOfTheLatestEnemy()
    {
        Play.Level("Level1", false);
        GameObject prefab = Play.All<EnemyController>().Single().enemy1Prefab;
        // The car hovers near y 0; enemy1 comes 2 s and 4 s after the start at 3 s.
        prefab.transform.position = new Vector3(-8f, 30f, 0f);
        Play.Seconds(5.5f);
        Assert.Equal(2f, EnemyController.speed);
        prefab.transform.position = new Vector3(-8f, -30f, 0f);
        Play.Seconds(2f);
        Assert.Equal(-2f, EnemyController.speed);
    }

    [Fact]
    public void BossComesAfterAbout154SecondsWithTheCarStoppedAndSteersAgainstIt()
    {
        GameObject car = Play.Level("Level1", false);
        Play.Seconds(3.02f);
        Assert.True(StartTimer.raceStart);
        // 3.02 s plus 151 s in 0.1 s steps comes to about 154 s, with no boss yet and the car
        // nearly stopped.
        Play.Seconds(151f, 0.1f);
        Assert.Empty(Play.All<BossOnTriggerDestroy>());
        Assert.False(EnemyController.bossCameraFOV);
        Assert.InRange(HoverMotor.speed, 0f, 0.31f);

        // After 3.5 s more, at about 157.5 s, exactly one boss is present, 60 to 75 units ahead of
        // the car.
        Play.Seconds(3.5f, 0.1f);
        GameObject boss = Play.All<BossOnTriggerDestroy>().Single().gameObject;
        Assert.True(EnemyController.bossCameraFOV);
        Assert.InRange(boss.transform.position.z - car.transform.position.z, 60f, 75f);
        Assert.InRange(car.GetComponent<Rigidbody>().velocity.magnitude, 0f, 5f);

        float bossX = boss.transform.position.x, carX = car.transform.position.x;
        Input.SetAxis("Horizontal", 0.5f);
        // Steering right for ten frames moves the car more than 2 units right and the boss more
        // than 2 units left.
        Play.Frames(10);
        Assert.True(car.transform.position.x > carX + 2f);
        Assert.True(boss.transform.position.x < bossX - 2f);
    }

    [Fact]
    public void GunsFireEveryFireFreq()
    {
        Play.Scene("Level1", () =>
        {
            var enemyGun = new GameObject("EnemyGun").AddComponent<LaserGunEnemy>();
            enemyGun.enemyLaserPrefab = Scenes.Shot("EnemyLaser", "EnemyLaser", 0f).transform;
            enemyGun.fireFreq = 0.5f;
            var bossGun = new GameObject("BossGun").AddComponent<BossMissileFire>();
            bossGun.missilePrefab = Scenes.Shot("BossMissile", "EnemyLaser", 0f).transform;
            bossGun.fireFreq = 1f;
        });
        // Each shot lands on the first 0.02 s step after the interval has passed, and the wait
        // restarts from that shot, so the gaps are 0.52 s and 1.02 s.
        Play.Seconds(2.1f);
        // Shots at 0.52, 1.04, 1.56 and 2.08 s; and at 1.02 and 2.04 s.
        Assert.Equal(4, Play.Named("EnemyLaser(Clone)").Length);
        Assert.Equal(2, Play.Named("BossMissile(Clone)").Length);
    }
}
