/*
 * Plays whole rounds and checks their rules: the countdown and its sounds, saucers killed by bombs
 * and the points they give, and the laser that ends a round with its scores, leaderboard reports
 * and ad. It also covers the bomb kinds and the stored chances that choose them, each saucer
 * level's lives, timer and kill points, replay, chests, and the energy and health bars. Tests
 * store chances before Round so the spawner uses them, then fire with Shoot and let game time run
 * with Wait.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
    /// <summary>
    /// Finds the current saucer by its ufo_all tag.
    /// </summary>
    static GameObject Saucer() { return GameObject.FindWithTag("ufo_all"); }

    [Fact]
    public void RoundCountsDownShootsSaucersAndEndsWithTheLaserAndScores()
    {
        PlayerPrefs.SetInt("firstload", 1);
        PlayerPrefs.SetString("language", "ENG");
        Load("main_menu");
        Press("loading");
        // 0.7 s in, only the first countdown sound is on. At 3.2 s StartGame is set and the last
        // sound is off again.
        Wait(0.7f);
        fingers_code game = Script<fingers_code>();
        Assert.False(game.StartGame);
        Assert.True(Obj("countDown3").GetComponent<AudioSource>().enabled);
        Assert.False(Obj("countDown2").GetComponent<AudioSource>().enabled);
        Wait(2.5f);
        Assert.True(game.StartGame);
        Assert.False(Obj("countDown1").GetComponent<AudioSource>().enabled);
        // The stub's Vector3.ToString prints x and y with at most two decimals, so comparing
        // strings checks the bomb's place without z or small float error.
        Assert.Equal(new Vector3(0, -4.72f, 0).ToString(), Obj("BombObjNormal(Clone)").transform.position.ToString());

        // Saucer 1 has one life: one shot gives 11 points and brings saucer 2 with 2 lives. Its
        // two shots add 1 per hit and 10 for the kill, giving 23.
        Shoot();
        Assert.Equal(2, game.current_ufo);
        Assert.Equal(2, game.ufo_lives);
        Assert.Equal(11, game.points);
        Shoot();
        Shoot();
        Assert.Equal(3, game.current_ufo);
        Assert.Equal("23", Text("points_text"));

        string printed = Printed(() => Wait(20));
        Assert.True(Obj("ufo_lazer").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Shown("GameOverOverlay"));
        Assert.Equal("Current: 23", Text("points_total_text"));
        Assert.Equal("BEST: 23", Text("points_best_text"));
        Assert.Equal("Earned: 11", Text("moneyCurrentText"));
        Assert.Equal("Max: 3", Text("ufoTotalText"));
        Assert.Equal(11, PlayerPrefs.GetInt("moneyAll"));
        Assert.Equal(23, PlayerPrefs.GetInt("pointsbest"));
        Assert.Equal(3, PlayerPrefs.GetInt("bestUFO"));
        Assert.Contains("ReportScore 3 to " + GooglePlayGamesFingers.leaderboard_maximum_ufos_in_session, printed);
        Assert.Contains("ReportScore 23 to " + GooglePlayGamesFingers.leaderboard_best_score, printed);
        Assert.Contains("AdBuddiz: ShowAd", printed);
    }

    [Fact]
    public void EachBombTypeHitsAsItsKindSays()
    {
        // With ChanceDouble at 1 every bomb is a double bomb. Two shots then pass saucers 1 and 2,
        // which take three normal shots above.
        PlayerPrefs.SetFloat("ChanceDouble", 1);
        fingers_code game = Round();
        Assert.NotNull(GameObject.Find("BombObjDouble(Clone)"));
        Shoot();
        Shoot();
        Assert.Equal(3, game.current_ufo);

        PlayerPrefs.SetFloat("ChanceDouble", 0);
        // Death bombs also reach saucer 3 in two shots.
        PlayerPrefs.SetFloat("ChanceDeath", 1);
        game = Round();
        Shoot();
        Shoot();
        Assert.Equal(3, game.current_ufo);

        PlayerPrefs.SetFloat("ChanceDeath", 0);
        // A frozen bomb on saucer 2 leaves it at 1 life and sets FreezeUFO. For the next 3 s the
        // timer does not move, and within 6 s the freeze is over and the timer falls again.
        PlayerPrefs.SetFloat("ChanceFrozen", 1);
        game = Round();
        Shoot();
        Wait(10);
        Shoot();
        Assert.Equal(1, game.ufo_lives);
        Assert.True(game.FreezeUFO);
        float frozen = game.ufo_timer;
        Wait(3);
        Assert.Equal(frozen, game.ufo_timer);
        Wait(3);
        Assert.False(game.FreezeUFO);
        Assert.True(game.ufo_timer < frozen);
    }

    [Fact]
    public void SpawnerPicksTheBombTypeByTheSlicesOfTheStoredChances()
    {
        PlayerPrefs.SetFloat("ChanceDeath", 0.1f);
        PlayerPrefs.SetFloat("ChanceDouble", 0.2f);
        PlayerPrefs.SetFloat("ChanceFrozen", 0.3f);
        Round();
        Spawner spawner = Script<Spawner>();
        HashSet<string> seen = new HashSet<string>();
        // Each pass sets Bomb.letsspawn and runs one 0.02 s step so that one bomb is spawned. The
        // expected kind compares the spawner's Roll with running sums of the chances: 0.25 is
        // above 0.1 but not above 0.3, so Double, and anything above 0.6 is Normal. With Random
        // seeded to 1, the 200 rolls hit all four kinds.
        for (int i = 0; i < 200; i++)
        {
            Bomb.letsspawn = true;
            Wait(0.02f);
            float roll = spawner.Roll;
            string expected = roll <= 0.1f ? "Death" : roll <= 0.1f + 0.2f ? "Double" : roll <= 0.1f + 0.2f + 0.3f ? "Frozen" : "Normal";
            Assert.Equal("BombObj" + expected + "(Clone)", GameObject.FindGameObjectsWithTag("Bomb").Last().name);
            seen.Add(expected);
        }
        Assert.Equal(4, seen.Count);
    }

    [Fact]
    public void EachSaucerLevelHasItsLivesTimerAndKillPoints()
    {
        // Per-level tables: lives and timer seconds for saucers 1 to 14, and kill points for 1 to
        // 5, with level 5's value used from then on through Math.Min. Saucer objects stop at
        // UFO11.
        int[] lives = { 1, 2, 3, 4, 4, 6, 8, 10, 12, 14, 16, 18, 20, 20 };
        int[] timer = { 25, 20, 15, 13, 10, 9, 8, 7, 6, 5, 4, 3, 3, 3 };
        int[] killPoints = { 10, 10, 12, 15, 15 };
        // Death bombs kill with every shot, so each Shoot moves to the next level.
        PlayerPrefs.SetFloat("ChanceDeath", 1);
        fingers_code game = Round();
        for (int level = 1; level <= 14; level++)
        {
            Assert.Equal(level, game.current_ufo);
            Assert.Equal(lives[level - 1], game.ufo_lives_MAX);
            Assert.Equal(timer[level - 1], game.ufo_timer_all);
            if (level > 1) Assert.Equal("UFO" + System.Math.Min(level, 11) + "(Clone)", Saucer().name);
            int before = game.points;
            Shoot();
            // Each kill adds one hit point plus the level's kill points; at level 3, 1 + 12 = 13.
            Assert.Equal(1 + killPoints[System.Math.Min(level, 5) - 1], game.points - before);
        }
    }

    [Fact]
    public void ReplayAfterGameOverStartsAgainFromTheFirstSaucer()
    {
        fingers_code game = Round();
        Shoot();
        // Saucer 2's 20 s timer runs out within the 25 s wait, so the round is over.
        Wait(25);
        Assert.True(game.gameover);
        Press("fingers_code.replayLevel");
        Assert.False(Shown("GameOverOverlay"));
        Assert.False(Obj("ufo_lazer").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, game.points);
        Assert.Equal(1, game.current_ufo);
        Assert.Equal(25, game.ufo_timer_all);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Bomb"));
        Assert.Equal("UFO1(Clone)", Saucer().name);
        Wait(3);
        Assert.True(game.StartGame);
        Assert.NotNull(GameObject.FindWithTag("Bomb"));
        Assert.Contains("Appodeal: show 2", Printed(() => Wait(27)));
        Assert.True(game.gameover);
    }

    [Fact]
    public void DroppedChestTappedBecomesAGiftThatOpensAtGameOver()
    {
        PlayerPrefs.SetFloat("ChanceDeath", 1);
        fingers_code game = Round();
        // Death bombs kill a saucer per shot, and shots go on, up to 40, until a chest has fallen.
        // With the seeded Random the drop comes the same way on every run, and Tap fails the test
        // if none fell.
        for (int i = 0; i < 40 && GameObject.Find("sunduk(Clone)") == null; i++) Shoot();
        Tap("sunduk");
        Wait(0.1f);
        Assert.Null(GameObject.Find("sunduk(Clone)"));
        Assert.Equal("1", Text("giftsCountText"));
        while (!game.gameover) Wait(0.1f);
        Wait(0.5f);
        Assert.NotNull(GameObject.FindWithTag("ChestDrop"));
        Assert.Equal(0, game.GiftsCount);
        Wait(3);
        Assert.Null(GameObject.FindWithTag("ChestDrop"));
    }

    [Fact]
    public void EnergyAndHealthBarsFollowTheTimerAndTheLives()
    {
        fingers_code game = Round();
        UnityEngine.UI.Slider energy = Obj("energySlider").GetComponent<UnityEngine.UI.Slider>();
        UnityEngine.UI.Slider health = Obj("healthSlider").GetComponent<UnityEngine.UI.Slider>();
        Wait(1);
        // The energy bar's maximum is saucer 1's 25 s timer, and its value follows the timer to
        // one decimal.
        Assert.Equal(25, energy.maxValue);
        Assert.Equal(game.ufo_timer, energy.value, 1);
        Assert.True(energy.value < 24.1f);
        Assert.Equal(1, health.value);
        Shoot();
        // After the kill the bars take saucer 2's 20 s timer and 2 lives.
        Assert.Equal(20, energy.maxValue);
        Assert.Equal(2, health.maxValue);
        Assert.Equal(2, health.value);
    }
}
