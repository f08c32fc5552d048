/*
 * Drives the main menu's Store through PlayerPrefs. Menu seeds coins, language, firstload and any
 * counters, then loads main_menu, and the tests press shop buttons. They check the saved counters,
 * the moneyAll balance, the price texts and the pip Images that mark each bought level. Buy calls
 * a Store method by reflection without going through the buttons, so the theory can test every
 * price tier directly. Each test seeds its own state through Menu, directly or through Buy, before
 * anything is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play
{
    /// <summary>
    /// The extra pairs are written after moneyAll, so one keyed "moneyAll" would override the money
    /// argument.
    /// </summary>
    static Store Menu(int money, params (string key, int value)[] prefs)
    {
        PlayerPrefs.SetInt("firstload", 1);
        PlayerPrefs.SetString("language", "ENG");
        PlayerPrefs.SetInt("moneyAll", money);
        foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
        Load("main_menu");
        return Script<Store>();
    }

    static void Buy(string method, int money, string count, int value)
    {
        // The Store method is looked up by name and invoked with no arguments, on a freshly loaded
        // menu whose one counter is preset.
        typeof(Store).GetMethod(method).Invoke(Menu(money, (count, value)), null);
    }

    /// <summary>
    /// A pip counts as lit only while its Image component is enabled.
    /// </summary>
    static bool Lit(string pip) { return Obj(pip).GetComponent<Image>().enabled; }

    [Fact]
    public void BuyingRocketsSpendsCoinsRaisesCountsAndLightsPips()
    {
        Menu(1000);
        Press("MainMenuScripts.loadShop");
        Press("Store.buyRockets");
        Assert.True(Lit("rdCount1"));
        Assert.False(Lit("rdCount2") || Lit("rtCount1") || Lit("rbCount1"));
        Press("Store.buyRocketDamage");
        Press("Store.buyRocketBonus");
        Press("Store.buyRocketTimer");
        Wait(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("rdCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("rbCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("rtCount"));
        // Four purchases spent 450 of the 1000 coins.
        Assert.Equal(550, PlayerPrefs.GetInt("moneyAll"));
        Assert.Equal("550", Text("moneyDisplay"));
        Assert.True(Lit("rdCount2") && Lit("rbCount1") && Lit("rtCount1"));
        Assert.False(Lit("rdCount3"));
    }

    [Fact]
    public void RocketButtonsTurnOffBelowThePriceOrAtTheCap()
    {
        // An rdCount of 6 is the damage cap shown by the theory, so that button is off whatever
        // the coins. 150 coins keep the bonus button on but not the timer button.
        Menu(150, ("rdCount", 6));
        Press("MainMenuScripts.loadShop");
        Press("Store.buyRockets");
        Assert.False(On("Store.buyRocketDamage"));
        Assert.True(On("Store.buyRocketBonus"));
        Assert.False(On("Store.buyRocketTimer"));
        Assert.True(Lit("rdCount6"));
    }

    [Fact]
    public void BuyingBombTiersStepsThePriceUpToFullAndSavesTheChances()
    {
        Menu(20000);
        Press("MainMenuScripts.loadShop");
        Press("Store.buyBombs");
        Wait(0.02f);
        Assert.Equal("300", Text("bdamText"));
        Assert.Equal("500", Text("bdeathText"));
        for (int i = 0; i < 4; i++) Press("Store.buyBombDamageButton");
        Press("Store.buyBombFrozenButton");
        Press("Store.buyBombDeathButton");
        Wait(0.04f);
        // After four damage tiers the text reads Full, while the frozen and death texts move on to
        // their next prices.
        Assert.Equal("Full", Text("bdamText"));
        Assert.Equal("500", Text("bfText"));
        Assert.Equal("1000", Text("bdeathText"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("ChanceDouble"), 4);
        Assert.Equal(0.05f, PlayerPrefs.GetFloat("ChanceFrozen"), 4);
        Assert.Equal(0.025f, PlayerPrefs.GetFloat("ChanceDeath"), 4);
        Assert.Equal(4, PlayerPrefs.GetInt("bdamCount"));
        // The 3300 is the four damage tiers (300+600+900+1500); 300 is the first frozen tier and
        // 500 the first death tier.
        Assert.Equal(20000 - 3300 - 300 - 500, PlayerPrefs.GetInt("moneyAll"));
        Assert.True(Lit("bdamCount4") && Lit("bfCount1") && Lit("bdeathCount1"));
        Assert.False(Lit("bfCount2"));
    }

    [Fact]
    public void BuyingTheCloudPerkLightsItsPipsUntilCoinsRunOut()
    {
        Menu(1000);
        Press("MainMenuScripts.loadShop");
        Press("MainMenuScripts.shopOther");
        Press("Store.buyMoses");
        Press("Store.buyMoses");
        Wait(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("clCount"));
        // Two cloud buys use all 1000 coins, 500 each, so the third press must report false.
        Assert.Equal(0, PlayerPrefs.GetInt("moneyAll"));
        Assert.True(Lit("clCount1") && Lit("clCount2"));
        Assert.False(Lit("clCount3"));
        Assert.False(Program.Press("Store.buyMoses"));
    }

    [Fact]
    public void SellingPaysForTheItemsAndResetRestoresBombTiersAndCoins()
    {
        Menu(0, ("sellItem1", 3), ("sellItem4", 2), ("bdamCount", 2), ("rdCount", 4));
        Press("MainMenuScripts.loadShop");
        Press("MainMenuScripts.shopSelling");
        // 3 items pay 225, so each sellItem1 earns 75.
        Assert.Equal("x3 Sell to earn 225", Text("sellItem1Text"));
        Assert.Equal("Nothing to sell", Text("sellItem2Text"));
        Assert.False(Program.Press("Store.sell2"));
        Press("Store.sell1");
        Press("Store.sell4");
        // The 225 plus 20 for the two sellItem4 items, 10 each.
        Assert.Equal(245, PlayerPrefs.GetInt("moneyAll"));
        Assert.Equal(0, PlayerPrefs.GetInt("sellItem1"));
        Assert.Equal("Nothing to sell", Text("sellItem1Text"));
        Assert.False(Program.Press("Store.sell1"));

        Press("MainMenuScripts.back");
        Press("MainMenuScripts.shopOther");
        // The reset sets coins to 10000 and clears bomb damage tiers, but it leaves the rocket
        // damage count at 4.
        Press("Store.sbros");
        Assert.Equal(10000, PlayerPrefs.GetInt("moneyAll"));
        Assert.Equal(0, PlayerPrefs.GetInt("bdamCount"));
        Assert.Equal(4, PlayerPrefs.GetInt("rdCount"));
    }

    [Fact]
    public void ButtonsShortOfCoinsTurnOnAgainOnceSellingPaysForThem()
    {
        // Selling 8 items at 75 gives 600, exactly one rocket damage tier (100) plus one cloud
        // tier (500), so the balance ends at 0.
        Menu(0, ("sellItem1", 8));
        Press("MainMenuScripts.loadShop");
        Press("Store.buyRockets");
        Assert.False(On("Store.buyRocketDamage"));
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.shopOther");
        Assert.False(On("Store.buyMoses"));
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.shopSelling");
        Press("Store.sell1");
        Press("MainMenuScripts.back");
        Press("Store.buyRockets");
        Press("Store.buyRocketDamage");
        Press("MainMenuScripts.back");
        Press("MainMenuScripts.shopOther");
        Press("Store.buyMoses");
        Assert.Equal(2, PlayerPrefs.GetInt("rdCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("clCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("moneyAll"));
    }

    /// <summary>Each tier of each buy method: one coin short buys nothing, the exact price buys one tier and leaves 0.</summary>
    [Theory]
    [InlineData("buyRocketDamage", "rdCount", 5, 100)]
    [InlineData("buyRocketBonus", "rbCount", 3, 150)]
    [InlineData("buyRocketTimer", "rtCount", 3, 200)]
    [InlineData("buyMoses", "clCount", 2, 500)]
    [InlineData("buyBombDamageButton", "bdamCount", 0, 300, 600, 900, 1500)]
    [InlineData("buyBombFrozenButton", "bfCount", 0, 300, 500, 700, 1000)]
    [InlineData("buyBombDeathButton", "bdeathCount", 0, 500, 1000, 1500, 2000)]
    public void EachBuyNeedsItsPriceAndStopsAtItsCap(string method, string count, int first, params int[] prices)
    {
        // For each tier the counter is seeded at first+tier. One coin short must leave the counter
        // and the coins unchanged, and the exact price must advance the counter by one.
        for (int tier = 0; tier < prices.Length; tier++)
        {
            Buy(method, prices[tier] - 1, count, first + tier);
            Assert.Equal(first + tier, PlayerPrefs.GetInt(count));
            Assert.Equal(prices[tier] - 1, PlayerPrefs.GetInt("moneyAll"));
            Buy(method, prices[tier], count, first + tier);
            Assert.Equal(first + tier + 1, PlayerPrefs.GetInt(count));
            Assert.Equal(0, PlayerPrefs.GetInt("moneyAll"));
        }
        // With the counter past the last tier, even 100000 coins buy nothing and stay unspent.
        Buy(method, 100000, count, first + prices.Length);
        Assert.Equal(first + prices.Length, PlayerPrefs.GetInt(count));
        Assert.Equal(100000, PlayerPrefs.GetInt("moneyAll"));
    }
}
