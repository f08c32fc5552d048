/*
 * Checks the first steps of the game with the Play helpers: the loading scene on a fresh start and
 * on a later one, the language choice that leads into training in that language, and the loading
 * scenes that lead on to the menu and to the first round. Each test reads the scene name from
 * Engine.scene and the stored defaults from PlayerPrefs.
 */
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
        Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
        // The second load runs with the firstload value the first load stored, so it takes the
        // later-launch path to the menu.
        Load("loading_null");
        Assert.Equal("main_menu", Engine.scene);
    }

    [Fact]
    public void ChoosingALanguageStoresItAndOpensTrainingInThatLanguage()
    {
        Load("languages");
        Press("SetLanguage.loadRUS");
        Wait(0.1f);
        Assert.Equal("training", Engine.scene);
        Assert.Equal("RUS", PlayerPrefs.GetString("language"));
        Assert.StartsWith("Капитан", Text("dialog_mor1"));
        Assert.StartsWith("Спокойно", Text("dialog_pirate1"));

        Load("languages");
        Press("SetLanguage.loadENG");
        Wait(0.1f);
        Assert.Equal("ENG", PlayerPrefs.GetString("language"));
        Assert.Equal("YOHOHOHO", Text("dialog_pirate1"));
    }

    [Fact]
    public void LoadingScenesLeadOnToTheRoundAndToTheMenu()
    {
        // Sets firstload as an earlier launch leaves it, so this run starts as a returning
        // player's.
        PlayerPrefs.SetInt("firstload", 1);
        Load("training");
        Press("loading_menu");
        Wait(0.1f);
        Assert.Equal("main_menu", Engine.scene);
        Press("loading");
        Wait(0.1f);
        Assert.Equal("main_level 1", Engine.scene);
    }
}
