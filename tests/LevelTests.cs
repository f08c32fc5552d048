/*
 * Plays rounds to game over and checks how their points feed the stored level progress. CurrentLVL
 * and CurrentToLVL in PlayerPrefs, the level text and images, the level slider's bounds and the
 * locks all follow from these values. Each test seeds the values before GameOver to choose its
 * case, then reads the game-over screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    /// <summary>Plays a round with that many shots until the laser ends it and the game-over screen with the level slider opens.</summary>
    static void GameOver(int shots)
    {
        fingers_code game = Round();
        for (int i = 0; i < shots; i++) Shoot();
        while (!game.gameover) Wait(0.02f);
        Wait(0.02f);
    }

    [Fact]
    public void PointsOfARoundRaiseTheLevelWithItsUnlockText()
    {
        // Worked case: 45 stored points plus the 11 that one shot scores on the first saucer give
        // 56. That raises the level to 2, and the text shows 56 against 450.
        PlayerPrefs.SetInt("CurrentToLVL", 45);
        GameOver(1);
        Wait(0.64f);
        Assert.Equal(2, PlayerPrefs.GetInt("CurrentLVL"));
        Assert.Equal(56, PlayerPrefs.GetInt("CurrentToLVL"));
        Wait(0.4f);
        Assert.Equal("LVL 2", Text("MenuLevelText"));
        Assert.True(Shown("opened2Level"));
        Assert.StartsWith("Congratulations!", Text("opened2LevelText"));
        Assert.True(Shown("imageLevel2"));
        Assert.False(Shown("imageLevel1"));
        Assert.Equal(56, PlayerPrefs.GetInt("CurrentToLVL"));
        Assert.Equal("56 / 450", Text("currentToLevel"));
        // Replaying is expected to close the level-up window and the level 2 lock.
        Press("fingers_code.replayLevel");
        Assert.False(Shown("LVL2Lock") || Shown("opened2Level"));
    }

    [Fact]
    public void SliderShowsTheStoredPointsInTheLevelsWindow()
    {
        // At level 3 the slider's lower bound is 450, and the text shows the stored 600 against
        // 900. At level 7 the text is expected to read 3700 / 5000 although 100 is stored.
        PlayerPrefs.SetInt("CurrentLVL", 3);
        PlayerPrefs.SetInt("CurrentToLVL", 600);
        GameOver(0);
        Slider slider = Obj("SlideLVL").GetComponent<Slider>();
        Assert.Equal(450, slider.minValue);
        Assert.Equal("600 / 900", Text("currentToLevel"));

        PlayerPrefs.SetInt("CurrentLVL", 7);
        PlayerPrefs.SetInt("CurrentToLVL", 100);
        GameOver(0);
        Assert.Equal("3700 / 5000", Text("currentToLevel"));
    }

    [Fact]
    public void LocksOpenAtLevelsTwoFourSixAndEight()
    {
        // Level 4 opens the locks for levels 2 and 4 and shows the damage and bonus rocket counts,
        // while the timer rocket count stays hidden. Level 8 opens all four locks and shows the
        // Moses count at 0/3.
        PlayerPrefs.SetInt("CurrentLVL", 4);
        Load("main_level 1");
        Assert.False(Shown("LVL2Lock") || Shown("LVL4Lock"));
        Assert.True(Shown("LVL6Lock") && Shown("LVL8Lock"));
        Assert.True(Shown("RocketDamCountText") && Shown("RocketBonusCountText"));
        Assert.False(Shown("RocketTimerCountText"));

        PlayerPrefs.SetInt("CurrentLVL", 8);
        Load("main_level 1");
        Assert.False(Shown("LVL6Lock") || Shown("LVL8Lock"));
        Assert.True(Shown("MosesCountText"));
        Assert.Equal("0/3", Text("MosesCountText"));
    }
}
