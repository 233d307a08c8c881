// Car selection, the preview turntable, the loading screen and the level start.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the car selection screen, the preview turntable, the loading screen and the start of a
/// level through simulated clicks, key presses and the GUI draw record. Selection sets the static
/// carcount before loading the scene, then runs one frame so the arrows and bars are drawn before a
/// test looks. CarSelection.carcount links this screen to the level, which spawns the matching car.
/// LoadingScreens.loadScreenNumber and Application.loadedLevelName show where each button leads.
/// </summary>
public class SelectionTests
{
    /// <summary>
    /// The arrow rects are given as fractions of the screen, so they follow its size.
    /// </summary>
    static Rect Left { get { return new Rect(Screen.width / 200f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f); } }
    static Rect Right { get { return new Rect(Screen.width / 1.12f, Screen.height / 1.75f, Screen.width / 10f, Screen.height / 6f); } }

    static CarSelection Selection(int carcount)
    {
        CarSelection.carcount = carcount;
        Play.Scene("CarSelection", Scenes.CarSelectionScene);
        Engine.Frame();
        return Play.All<CarSelection>().Single();
    }

    [Fact]
    public void SelectionShowsTheBannerStepsToTheNextCarAndPlays()
    {
        CarSelection selection = Selection(0);
        // The banner is loaded and shown as soon as the screen is entered.
        var banner = Play.All<GoogleMobileAdsDemoScript>().Single().bannerView;
        Assert.True(banner.loaded);
        Assert.True(banner.shown);

        Play.Click(Right);
        Assert.Equal(1, CarSelection.carcount);
        // Pressing Right from car 0 activates only the second of the four car objects.
        Assert.Equal(new[] { false, true, false, false }, new[] { selection.car1, selection.car2, selection.car3, selection.car4 }.Select(c => c.activeSelf));
        var bars = GUI.drawn.Where(d => d.content == "bar").Select(d => d.position.width).ToArray();
        Assert.Equal(new[] { Screen.width / 7f, Screen.width / 9f }, bars);

        banner.shown = false;
        // Pressing Play shows the banner again and leaves loadScreenNumber at 3, and by the end of
        // the click LevelSelect is loaded.
        Play.Click(new Rect(Screen.width / 1.3f, Screen.height / 1.2f, Screen.width / 5.1f, Screen.height / 7.5f));
        Assert.True(banner.shown);
        Assert.Equal(3, LoadingScreens.loadScreenNumber);
        Assert.Equal("LevelSelect", Application.loadedLevelName);
    }

    [Fact]
    public void ArrowsStopAtBothEndsWithTheGreyedArrowDrawn()
    {
        Selection(0);
        Assert.NotNull(Play.Drawn("noLeft"));
        // Left at the first car keeps carcount at 0, and four Right clicks from 0 stop at 3.
        Play.Click(Left);
        Assert.Equal(0, CarSelection.carcount);

        for (int i = 0; i < 4; i++)
        {
            Play.Click(Right);
        }
        Assert.Equal(3, CarSelection.carcount);
        Assert.NotNull(Play.Drawn("noRight"));
        Assert.Null(Play.Drawn("noLeft"));
        Play.Click(Left);
        Assert.Equal(2, CarSelection.carcount);

        // A value from elsewhere is clamped before anything is drawn.
        CarSelection.carcount = 4;
        Engine.Frame();
        Assert.Equal(3, CarSelection.carcount);
        CarSelection.carcount = -1;
        Engine.Frame();
        Assert.Equal(0, CarSelection.carcount);
    }

    [Fact]
    public void BackAndEscapeShowTheAdAndGoToTheMainMenu()
    {
        Selection(0);
        var banner = Play.All<GoogleMobileAdsDemoScript>().Single().bannerView;
        banner.shown = false;
        Play.Click(new Rect(Screen.width / 42f, Screen.height / 1.15f, Screen.width / 7f, Screen.height / 8f));
        Assert.True(banner.shown);
        Assert.Equal("MainMenu", Application.loadedLevelName);

        // The screen is reloaded so Escape can be tried in place of the back button.
        Engine.AddScene("CarSelection", Scenes.CarSelectionScene);
        Engine.LoadLevel("CarSelection");
        Engine.Frame();
        banner = Play.All<GoogleMobileAdsDemoScript>().Single().bannerView;
        banner.shown = false;
        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        Assert.True(banner.shown);
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void PreviewTurnsAtRotateSpeed()
    {
        Play.Scene("CarSelection", () => new GameObject("Preview").AddComponent<CarRotateScript>().rotateSpeed = 30f);
        Play.Seconds(1f);
        // 30 degrees a second for one second gives a yaw of 30.
        Assert.Equal(30f, Play.Named("Preview").Single().transform.eulerAngles.y, 1);
    }

    [Fact]
    public void LoadingScreenDrawsAndLoadsTheBuildIndex()
    {
        Play.Scene("Level2", () => new GameObject("Level2Marker"));
        LoadingScreens.loadScreenNumber = 5;
        // With screen number 5 the loader reaches Level2 within one frame, drawing the loading
        // image over the whole screen.
        Engine.LoadLevel("LoadingScreens");
        Engine.Frame();
        Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), Play.Drawn("loading").position);
        Assert.Equal("Level2", Application.loadedLevelName);
        Assert.Single(Play.Named("Level2Marker"));
    }

    [Fact]
    public void LevelSpawnsTheChosenCarAndWaitsForTheCountdown()
    {
        CarSelection.carcount = 2;
        // raceStart is set to true first, so the test shows the level resets it before the
        // countdown.
        StartTimer.raceStart = true;
        Play.Scene("Level1", Scenes.Level);
        GameObject car = GameObject.FindGameObjectWithTag("Car");
        Assert.Equal("Car3(Clone)", car.name);

        var shown = new System.Collections.Generic.List<string>();
        do
        {
            Engine.Frame();
            // The countdown label is the one drawn at x = Screen.width / 2.1.
            var label = GUI.drawn.FirstOrDefault(d => d.kind == "Label" && d.position.x == Screen.width / 2.1f);
            if (label != null && !shown.Contains(label.content))
            {
                shown.Add(label.content);
            }
            // Until the start, the car holds z 20 with zero speed and no enemy has been spawned.
            if (!StartTimer.raceStart)
            {
                Assert.Equal(0f, HoverMotor.speed);
                Assert.Equal(20f, car.transform.position.z, 2);
                Assert.Equal(0, EnemyController.counterInstanciate);
            }
        }
        while (!StartTimer.raceStart && Time.time < 5f);
        Assert.Equal(new[] { "3", "2", "1" }, shown);
        // The start falls near 3 s. Five frames later the car is moving and enemies have begun to
        // spawn.
        Assert.InRange(Time.time, 2.99f, 3.05f);
        Play.Frames(5);
        Assert.True(HoverMotor.speed > 0f);
        Assert.True(EnemyController.counterInstanciate > 0);
    }
}
