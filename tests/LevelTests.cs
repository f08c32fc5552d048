using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
    [Fact]
    public void PointsOfARoundRaiseTheLevelWithItsUnlockText()
    {
        PlayerPrefs.SetInt("CurrentToLVL", 45);
        fingers_code game = Round();
        Shoot();
        Wait(25);
        Assert.True(game.gameover);
        Press("fingers_code.replayLevel");
        Wait(0.66f);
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
    }

    [Fact]
    public void SliderShowsTheStoredPointsInTheLevelsWindow()
    {
        PlayerPrefs.SetInt("CurrentLVL", 3);
        PlayerPrefs.SetInt("CurrentToLVL", 600);
        Load("main_level 1");
        Slider slider = Obj("SlideLVL").GetComponent<Slider>();
        Assert.Equal(450, slider.minValue);
        Assert.Equal("600 / 900", Text("currentToLevel"));

        PlayerPrefs.SetInt("CurrentLVL", 7);
        PlayerPrefs.SetInt("CurrentToLVL", 100);
        Load("main_level 1");
        Assert.Equal("3700 / 5000", Text("currentToLevel"));
    }

    [Fact]
    public void LocksOpenAtLevelsTwoFourSixAndEight()
    {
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
