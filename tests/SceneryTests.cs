/*
 * Exercises the pause overlay and the scenery. One test checks that pausing sets time scale to 0
 * and holds the round's ufo_timer still, and that unpausing or replaying brings time scale back to
 * 1 and hides the overlay. The other test loads a level to check the background sprite, the fog's
 * drift and wrap, and the saucer click log, then measures the menu saucer's vertical bob range.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : Play
{
    [Fact]
    public void PauseStopsTheRoundAndResumeOrReplayGoesOn()
    {
        fingers_code game = Round();
        Press("PauseGame.pauseGame");
        Assert.True(Shown("PauseOvelay"));
        Assert.Equal("Pause", Text("PauseText"));
        Assert.Equal(0, Time.timeScale);
        float timer = game.ufo_timer;
        Wait(2);
        Assert.Equal(timer, game.ufo_timer);
        Press("PauseGame.UnpauseGame");
        Assert.False(Shown("PauseOvelay"));
        Wait(1);
        Assert.Equal(1, Time.timeScale);
        // After one unpaused second the timer must have dropped by more than 0.9, so it counts
        // down only while time runs.
        Assert.True(game.ufo_timer < timer - 0.9f);

        Press("PauseGame.pauseGame");
        Press("fingers_code.replayLevel");
        Wait(0.1f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("PauseOvelay"));
        Assert.False(game.StartGame);
    }

    [Fact]
    public void BackdropPicksABackgroundDriftsTheFogBobsTheSaucerAndLogsClicks()
    {
        Load("main_level 1");
        Assert.StartsWith("background", Obj("background").GetComponent<SpriteRenderer>().sprite.name);
        Transform fog = Obj("TumanFront").transform;
        float x = fog.position.x;
        Wait(1);
        // The fog drifts right at 0.1 units per second, compared to 3 decimals.
        Assert.Equal(0.1f, fog.position.x - x, 3);
        fog.position = new Vector3(6.99f, 0, 0);
        Wait(0.2f);
        // Starting just short of 7, the fog must wrap to below -6.9 within 0.2 s, with y fixed at
        // -3.5.
        Assert.True(fog.position.x < -6.9f);
        Assert.Equal(-3.5f, fog.position.y);
        Assert.Contains("Pressed left click.", Printed(() => Tap("ParentUFO")));

        PlayerPrefs.SetInt("firstload", 1);
        Load("main_menu");
        Transform saucer = Obj("MenuUFO").transform;
        // The bounds start outside the expected range (9 and 0), so the first of 500 samples taken
        // 0.02 s apart (10 s in all) replaces both.
        float low = 9, high = 0;
        for (int i = 0; i < 500; i++)
        {
            Wait(0.02f);
            low = System.Math.Min(low, saucer.position.y);
            high = System.Math.Max(high, saucer.position.y);
        }
        Assert.InRange(low, 2.24f, 2.26f);
        Assert.InRange(high, 2.34f, 2.36f);
    }
}
