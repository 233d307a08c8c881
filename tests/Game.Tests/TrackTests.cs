// The endless track.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class TrackTests
{
    static int[] FlagsSet()
    {
        return Enumerable.Range(1, 80).Where(n => (bool)typeof(BgTrigger).GetField("isBgTrigger" + n).GetValue(null)).ToArray();
    }

    // Runs until the car is past z, then a step more so that InfiniteBG acts on the last exit.
    static void DriveTo(GameObject car, float z)
    {
        while (car.transform.position.z < z)
        {
            Engine.Frame();
        }
        Engine.Frame();
    }

    [Fact]
    public void LeavingZonesMovesTheSegmentBehindToTheFrontAndWraps()
    {
        BgTrigger.isBgTrigger40 = true;
        InfiniteBG track = null;
        Play.Scene("Level1", () =>
        {
            track = Scenes.Track();
            var car = new GameObject("Car") { tag = "Car" };
            car.transform.position = new Vector3(0f, 0f, 20f);
            Scenes.Body(car, 0f, false);
            car.AddComponent<BgTrigger>();
            Scenes.Box(car, new Vector3(3f, 2f, 5f), true);
            new GameObject("CarTrigger").AddComponent<TriggerFollowCar>();
        });
        GameObject player = GameObject.FindGameObjectWithTag("Car");
        Play.Seconds(1f);
        Assert.Equal(Enumerable.Range(0, 80).Select(k => k * 137f), track.BG.Select(b => b.transform.position.z));
        Assert.Empty(FlagsSet());
        Assert.Equal(new Vector3(0f, 0f, -30f), Play.Named("CarTrigger").Single().transform.position);

        // Out of zone 1 (segment 0): flag 1, and segment 79 stays 137 past segment 78.
        player.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 1500f);
        DriveTo(player, 200f);
        Assert.Equal(new[] { 1 }, FlagsSet());
        Assert.Equal(79 * 137f, track.BG[79].transform.position.z);

        // Out of zone 2: segment 0 goes 137 past segment 79, then out of zone 3 segment 1 follows it.
        DriveTo(player, 300f);
        Assert.Equal(new[] { 2 }, FlagsSet());
        Assert.Equal(80 * 137f, track.BG[0].transform.position.z);
        DriveTo(player, 430f);
        Assert.Equal(new[] { 3 }, FlagsSet());
        Assert.Equal(81 * 137f, track.BG[1].transform.position.z);

        // A lap on, zone 1 rides on segment 0 again and flag 1 moves segment 79 past segment 78.
        DriveTo(player, 80 * 137f + 200f);
        Assert.Equal(new[] { 1 }, FlagsSet());
        Assert.Equal(158 * 137f, track.BG[78].transform.position.z);
        Assert.Equal(159 * 137f, track.BG[79].transform.position.z);
        Vector3 car = player.transform.position;
        Assert.Equal(new Vector3(car.x, car.y, car.z - 50f), Play.Named("CarTrigger").Single().transform.position);
    }
}
