/*
 * Drives the main menu: a first run with the language panel, a returning player's menu built from
 * the stored level, mute and language, panel navigation and the back button up to the exit prompt,
 * the leaderboard button, and the language and sound settings. Returning seeds PlayerPrefs as an
 * earlier launch leaves them, then loads the scene, so every check reads what the menu scripts
 * made of those values when they started.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The values are stored before Load, since the menu reads them as the scene starts.
    /// </summary>
    static void Returning(int level, string language)
    {
        PlayerPrefs.SetInt("firstload", 1);
        PlayerPrefs.SetInt("CurrentLVL", level);
        PlayerPrefs.SetString("language", language);
        Load("main_menu");
    }

    [Fact]
    public void ReturningPlayerSeesMenuWithLevelSavedMuteAndLanguage()
    {
        // soundOff is stored before the menu loads, and the menu is expected to take
        // AudioListener.volume down from the 1 that Play's constructor sets to 0.
        PlayerPrefs.SetInt("soundOff", 1);
        Returning(3, "RUS");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Languages"));
        Assert.Equal("LVL 3", Text("MenuLevelText"));
        Assert.True(Shown("imageLevel3"));
        Assert.False(Shown("imageLevel2"));
        // At level 3 the lvl3 entry is hidden while lvl4 and lvl8 still show. At level 9, lvl8 is
        // hidden as well, and the level image stops at imageLevel8.
        Assert.False(Shown("lvl3"));
        Assert.True(Shown("lvl4") && Shown("lvl8"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("Играть", Text("PlayText"));
        Assert.Equal("Моисей", Text("MoysesName"));

        Returning(9, "ENG");
        Assert.True(Shown("imageLevel8"));
        Assert.False(Shown("lvl8"));
        Assert.Equal("Play Game", Text("PlayText"));
        // The English label is expected at font size 45.
        Assert.Equal(45, Obj("PlayText").GetComponent<UnityEngine.UI.Text>().fontSize);
    }

    [Fact]
    public void FirstRunShowsTheLanguagePanelAndStoresDefaults()
    {
        // With no firstload stored, the menu itself shows the language panel instead of AllGui and
        // stores the defaults, among them ToLVL of 50.
        Load("main_menu");
        Assert.True(Shown("Languages"));
        Assert.False(Shown("AllGui"));
        Assert.Equal(1, PlayerPrefs.GetInt("firstload"));
        Assert.Equal(50, PlayerPrefs.GetInt("ToLVL"));
        Assert.Equal("LVL 1", Text("MenuLevelText"));
        Press("MainMenuScripts.loadENG");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Languages"));
        Assert.Equal("ENG", PlayerPrefs.GetString("language"));
    }

    [Fact]
    public void NavigationOpensPanelsAndBackWalksUpToTheExitPrompt()
    {
        Returning(1, "ENG");
        Press("MainMenuScripts.loadShop");
        Assert.True(Shown("Shop"));
        Assert.False(Shown("MainMenu"));
        Press("Store.buyBombs");
        Assert.True(Shown("ShopBombs"));
        Assert.False(Shown("Shop"));
        // Back from a shop page returns to Shop, and back from Shop returns to MainMenu. The two
        // backs before the settings step walk ShopOther, then Shop.
        Press("MainMenuScripts.back");
        Assert.True(Shown("Shop"));
        Assert.False(Shown("ShopBombs"));
        Press("MainMenuScripts.shopSelling");
        Assert.True(Shown("ShopSelling"));
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.shopOther");
        Assert.True(Shown("ShopOther"));
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.back");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Shop"));

        Press("MainMenuScripts.loadSettings");
        Assert.True(Shown("Settings"));
        Press("MainMenuScripts.back");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Settings"));

        // Back on the bare menu opens the exit prompt with its backdrop, and a second back closes
        // both. A third back reopens the prompt, and letsExit then sets Engine.quit.
        Press("MainMenuScripts.back");
        Assert.True(Shown("ToExit") && Shown("popupBg"));
        Assert.Equal("Do you really want to exit?", Text("ExitText"));
        Press("MainMenuScripts.back");
        Assert.False(Shown("ToExit") || Shown("popupBg"));
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.letsExit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void BackChecksTopPanelsBeforeShopPages()
    {
        Returning(1, "ENG");
        Press("MainMenuScripts.loadShop");
        // ShopRockets is switched on by hand while Shop is open. Back still closes Shop to
        // MainMenu and leaves ShopRockets active, so the open Shop panel is checked before the
        // shop pages.
        Obj("ShopRockets").SetActive(true);
        Press("MainMenuScripts.back");
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Shop"));
        Assert.True(Obj("ShopRockets").activeSelf);
    }

    [Fact]
    public void LeaderboardButtonOpensTheLeaderboard()
    {
        Returning(1, "ENG");
        // Printed collects the console output written during the press, so the leaderboard call is
        // seen only through that text.
        Assert.Contains("PlayGames: ShowLeaderboardUI", Printed(() => Press("MainMenuScripts.loadLeaders")));
    }

    [Fact]
    public void LanguageSwitchedFromSettingsIsStoredAndShown()
    {
        Returning(1, "ENG");
        Press("MainMenuScripts.loadSettings");
        // The switch stores the language, relabels menu and shop texts at once, and closes
        // Settings back to MainMenu.
        Press("MainMenuScripts.loadRUS");
        Assert.Equal("RUS", PlayerPrefs.GetString("language"));
        Assert.Equal("Магазин", Text("ShopText"));
        Assert.Equal("Одноразовый", Text("Rocket1Name"));
        Assert.True(Shown("MainMenu"));
        Assert.False(Shown("Settings"));
    }

    [Fact]
    public void SoundSwitchMutesAndIsKeptAcrossARestart()
    {
        Returning(1, "ENG");
        Press("MainMenuScripts.loadSettings");
        Assert.True(Shown("soundOFF"));
        // soundSettings toggles. The first press mutes and stores 1. After the reload the stored
        // value keeps the volume at 0 and the soundON state, and a second press restores 1 and
        // stores 0.
        Press("soundOffComponent.soundSettings");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("soundOff"));
        Assert.True(Shown("soundON"));

        // Reloading main_menu with PlayerPrefs left as they are stands for a restart.
        Load("main_menu");
        Assert.Equal(0, AudioListener.volume);
        Press("MainMenuScripts.loadSettings");
        Assert.True(Shown("soundON"));
        Assert.False(Shown("soundOFF"));
        Press("soundOffComponent.soundSettings");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("soundOff"));
    }
}
