using UnityEngine;
using Xunit;

public class LaunchTests : Play
{
    [Fact]
    public void FirstLaunchGoesToLanguagesAndStoresDefaultsThenLaterLaunchGoesToMenu()
    {
        Load("loading_null");
        Assert.Equal("languages", Engine.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("firstload"));
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLVL"));
        Assert.Equal(1, PlayerPrefs.GetInt("soundOFF"));
        Load("loading_null");
        Assert.Equal("main_menu", Engine.scene);
    }
}
