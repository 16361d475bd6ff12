/*
 * Covers Levels 70 and 80. It checks when the boss and its health slider appear, and that the
 * sword's attack coins spend coins while lowering the slider. It checks that double coins switch
 * every coin group's child from gold to red and back. It also checks that the rage ends the fight
 * in Success Game Over, with orbs saved only under the played level's key. Boss() looks the boss
 * up again through seventyPlatformGen's BossV1 on each call, so it always reads the current scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Level70Tests : GameTest
{
    static Level70BossMovement Boss() { return Find<seventyPlatformGen>().BossV1.GetComponent<Level70BossMovement>(); }

    /// <summary>Every coin group shows the given row: 0 the gold coins, 1 the red ones (worth 2).</summary>
    static bool CoinsShow(int row)
    {
        // Each coin group tagged Xoinny has the gold coins as child 0 and the red ones as child 1.
        var groups = GameObject.FindGameObjectsWithTag("Xoinny");
        // No groups at all gives false, so an empty scene cannot pass.
        return groups.Length > 0 && groups.All(g => g.transform.GetChild(row).gameObject.activeSelf && !g.transform.GetChild(1 - row).gameObject.activeSelf);
    }

    [Fact]
    public void BossComesWithItsHealthBarOnceItsTimeRunsOut()
    {
        Game.Start("Level 70");
        // The checks at 4.5 s and 5.5 s bracket the boss's arrival.
        Game.Run(4.5f);
        Assert.False(Boss().gameObject.activeSelf);
        Assert.False(Boss().slider.gameObject.activeSelf);

        Game.Run(1f);
        Assert.True(Boss().gameObject.activeSelf);
        Assert.True(Boss().slider.gameObject.activeSelf);
        // The Slider clamps its value between minValue and maxValue, so a value of 1000 also needs
        // a maxValue of at least 1000.
        Assert.Equal(1000f, Boss().slider.value);
        // The boss must come in below the player.
        Assert.True(Boss().transform.position.y < Find<Level70PlayerController>().transform.position.y);
    }

    [Fact]
    public void SwordPowerUpSpendsCoinsOnAttackCoinsThatLowerTheBossHealth()
    {
        Game.Start("Level 70");
        RunUntil(() => Find<Level70PowerUpManager>().ATKPowerActive, 12f);
        int coins = Find<Level70LevelManager>().coinCount;
        float health = Boss().slider.value;

        // Three tenths of a second after the attack starts, coins must have been spent, the text
        // must show the new count, and the boss's health must have dropped.
        Game.Run(0.3f);
        Assert.True(Find<Level70LevelManager>().coinCount < coins);
        Assert.Equal(" " + Find<Level70LevelManager>().coinCount, Find<Level70LevelManager>().coinText.text);
        Assert.True(Boss().slider.value < health);
    }

    [Fact]
    public void CoinX2MakesEveryCoinRedForTheBoughtLengthThenGoldAgain()
    {
        // A bought length of 2 s, so the red coins must be gone within the 2 s RunUntil.
        PlayerPrefs.SetInt("DoubleCoinLength", 2);
        Game.Start("Level 70");
        var powerUps = Find<Level70PowerUpManager>();
        RunUntil(() => powerUps.Coinx2Active, 7f);
        Game.Run(0.5f);
        Assert.True(CoinsShow(1));

        RunUntil(() => !powerUps.Coinx2Active, 2f);
        // A tenth of a second lets the groups switch back to gold.
        Game.Run(0.1f);
        Assert.True(CoinsShow(0));
    }

    [Theory]
    [InlineData("Level 70", "Level70OrbNumber", "Level80OrbNumber")]
    [InlineData("Level 80", "Level80OrbNumber", "Level70OrbNumber")]
    public void BossDefeatedByKingVinnysRageEndsInSuccessWithTheLevelsThreeOrbsAndTheRunsCoinsPaidOnce(string level, string orbKey, string otherKey)
    {
        PlayerPrefs.SetInt("playerID99z9zzBought", 1);
        PlayerPrefs.SetInt("playerID99z9zzSelected", 1);
        // Starting CoinHolder at 100 means 100 + CoinCount proves the run's coins were paid once.
        PlayerPrefs.SetInt("CoinHolder", 100);
        Game.Start(level);
        Game.Run(5.5f);
        Find<RageManager70>().RageOn();

        // Fourteen seconds into the rage the level is still running; it must end within 2 more.
        Game.Run(14f);
        Assert.Equal(level, Game.Scene);
        RunWhileIn(level, 2f);
        Assert.Equal("Success Game Over", Game.Scene);
        Assert.True(PlayerPrefs.GetInt("CoinCount") > 0);
        Assert.Equal(100 + PlayerPrefs.GetInt("CoinCount"), PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(3, PlayerPrefs.GetInt(orbKey));
        Assert.Equal(3, PlayerPrefs.GetInt("OrbNumber"));
        // The other level's orb key must never be written.
        Assert.False(PlayerPrefs.HasKey(otherKey));
        Assert.Equal(level, PlayerPrefs.GetString("EndthLevel"));
        Assert.True(PlayerPrefs.GetFloat("SGGOScoreCount") > 0f);
    }
}
