// The HUD and the pause button.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the in-game GUI of a Level1 whose countdown is held. The HUD statics are set directly and
/// the result is read from what GUI recorded as drawn. The pause button is driven with simulated
/// clicks.
/// </summary>
public class HudTests
{
    [Fact]
    public void BarsAreAsWideAsTheValuesAndTheCountsAreDrawn()
    {
        Play.Level("Level1", true);
        UIHealthBar.currentHealthBar = 50f;
        UIHealthBar.currentBulletBar = 25f;
        UIBossHealth.currentHealthBar = 40f;
        UIMissile.missileCount = 7;
        UIScore.score = 120;
        Play.Frames(2);
        // The full bar width is Screen.width / 1.86 at a value of 100, so 50 gives half and 25 a
        // quarter. The boss bar uses Screen.width / 2.8 instead.
        Assert.Equal(Screen.width / 1.86f * 0.5f, Play.Drawn("healthBar").position.width, 3);
        Assert.Equal(Screen.width / 1.86f * 0.25f, Play.Drawn("bulletBar").position.width, 3);
        Assert.Equal(Screen.width / 2.8f * 0.4f, Play.Drawn("bossBar").position.width, 3);
        Assert.Equal("Label", Play.Drawn("7").kind);
        Assert.Equal("Label", Play.Drawn("120").kind);
    }

    [Fact]
    public void PauseStopsAndRestartsGameTimeAndDoesNothingDisabled()
    {
        Play.Level("Level1", true);
        // This is the pause button's rect. Click presses and then releases at its centre over two
        // frames.
        Rect button = new Rect(Screen.width / 45f, Screen.height / 45f, Screen.width / 14f, Screen.height / 8f);
        Play.Click(button);
        Assert.Equal(0f, Time.timeScale);
        float paused = Time.time;
        Play.Frames(10);
        // With timeScale at 0, ten frames leave Time.time where it was.
        Assert.Equal(paused, Time.time);

        Play.Click(button);
        Assert.Equal(1f, Time.timeScale);
        Play.Frames(10);
        Assert.True(Time.time > paused);
        Assert.NotNull(Play.Drawn("Pause"));

        // Once disabled, the component neither draws the button nor reacts to the click.
        Play.All<Pause>().Single().enabled = false;
        Play.Click(button);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(Play.Drawn("Pause"));
    }
}
