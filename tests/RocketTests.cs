/*
 * Checks the rocket and cloud power-ups inside a round. The buttons stay off until the 3 s
 * countdown has run and while a launch is running, each use takes one from its stored count, and
 * each rocket acts on the saucer, its timer or the points in its own way. The counts rdCount,
 * rbCount, rtCount and clCount live in PlayerPrefs, so the tests seed them before loading the
 * level.
 */
using UnityEngine;
using Xunit;

public class RocketTests : Play
{
    [Fact]
    public void RocketsLaunchOnlyWithStockWhenAllowedAndEachHitsInItsWay()
    {
        PlayerPrefs.SetInt("rbCount", 1);
        PlayerPrefs.SetInt("rtCount", 1);
        PlayerPrefs.SetInt("firstload", 1);
        Load("main_menu");
        Press("loading");
        Wait(0.1f);
        // rdCount was never set here, yet it reads 1 after loading, so a damage rocket is given
        // when none is stored.
        Assert.Equal(1, PlayerPrefs.GetInt("rdCount"));
        Assert.False(On("RocketDamage.instantiateRocket"));
        Wait(3);
        fingers_code game = Script<fingers_code>();
        Assert.True(On("RocketDamage.instantiateRocket") && On("RocketTimer.instantiateRocket"));

        Press("RocketDamage.instantiateRocket");
        Assert.Equal(0, PlayerPrefs.GetInt("rdCount"));
        Assert.True(Obj("pirat").GetComponent<Animator>().enabled);
        Assert.False(On("RocketDamage.instantiateRocket"));
        Wait(1.2f);
        // The damage rocket kills the first saucer. The round moves on to saucer 2 with 11 points,
        // the same 11 a bomb scores there in RoundTests, and a series of 4.
        Assert.Equal(2, game.current_ufo);
        Assert.Equal(11, game.points);
        Assert.Equal(4, game.series);
        Assert.True(game.ufo_movie);
        Assert.False(On("RocketBonus.instantiateRocket"));
        Wait(1);
        Assert.False(On("RocketDamage.instantiateRocket"));

        // A second later the damage button is still off, since its stock is now 0, while the timer
        // rocket may be launched.
        Assert.True(On("RocketTimer.instantiateRocket"));
        Press("RocketTimer.instantiateRocket");
        Wait(1.2f);
        // The timer rocket takes one of saucer 2's two lives and adds 4 points. It leaves the
        // timer between 21.8 and 22 s, above that saucer's full 20 s.
        Assert.Equal(1, game.ufo_lives);
        Assert.InRange(game.ufo_timer, 21.8f, 22f);
        Assert.Equal(15, game.points);

        Press("RocketBonus.instantiateRocket");
        Wait(1.2f);
        // The bonus rocket kills saucer 2 and moves both bonus counters. With rbCount now 0 the
        // button can no longer be pressed, and Program.Press reports false.
        Assert.Equal(3, game.current_ufo);
        Assert.Equal(5, game.bonusCounter);
        Assert.Equal(2, game.bonusPointsCounter);
        Assert.Equal(0, PlayerPrefs.GetInt("rbCount"));
        Assert.False(Program.Press("RocketBonus.instantiateRocket"));
    }

    [Fact]
    public void DamageRocketAddsAThirdOfTheFullTimer()
    {
        PlayerPrefs.SetInt("rdCount", 2);
        Load("main_level 1");
        Wait(3);
        fingers_code game = Script<fingers_code>();
        Tap("Bomb");
        Wait(1.6f);
        Wait(5);
        float before = game.ufo_timer;
        Press("RocketDamage.instantiateRocket");
        Wait(1.2f);
        Assert.Equal(1, game.ufo_lives);
        Assert.False(On("RocketTimer.instantiateRocket"));
        // Worked bounds: a third of saucer 2's full 20 s timer is 6.67 s, and the timer keeps
        // running during the 1.2 s wait. The measured gain is therefore expected between 20/3 −
        // 1.25 and 20/3 − 1.15, about 5.42 to 5.52 s.
        Assert.InRange(game.ufo_timer - before, 20 / 3f - 1.25f, 20 / 3f - 1.15f);
    }

    [Fact]
    public void CloudsThinForAWhileAndComeBackWithACooldownBetweenUses()
    {
        PlayerPrefs.SetInt("clCount", 2);
        Load("main_level 1");
        Assert.False(On("CloudsOpacity.CloudsDisable"));
        Wait(3);
        Assert.True(On("CloudsOpacity.CloudsDisable"));
        SpriteRenderer cloud = Obj("cloud3").GetComponent<SpriteRenderer>();
        Press("CloudsOpacity.CloudsDisable");
        Assert.Equal(1, PlayerPrefs.GetInt("clCount"));
        // The cloud's alpha drops from 1 to 0.9 at once and is 0.5 half a second later.
        Assert.Equal(0.9f, cloud.color.a);
        Wait(0.5f);
        Assert.Equal(0.5f, cloud.color.a);
        Assert.False(On("CloudsOpacity.CloudsDisable"));

        // The direct call goes round the disabled button. clCount stays 1 with the clouds back at
        // full alpha 4.9 s after the first use, then reads 0 with the clouds thinning by 5.1 s. So
        // a call during the cooldown takes effect once the cooldown ends and is not dropped.
        Script<CloudsOpacity>().CloudsDisable();
        Wait(4.4f);
        Assert.Equal(1, cloud.color.a);
        Assert.Equal(1, PlayerPrefs.GetInt("clCount"));
        Wait(0.2f);
        Assert.Equal(0, PlayerPrefs.GetInt("clCount"));
        Assert.True(cloud.color.a < 1);
        Assert.False(On("CloudsOpacity.CloudsDisable"));
    }
}
