// The boss levels: the boss summoned when the level's time runs out, the player's attack coins, the rage and the
// camera's shake, the win; and the sword attack's length bought in the store.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class BossLevelTests : GameTest
{
    /// <summary>The scene's script that has the field named (the boss levels' scripts share their field names).</summary>
    static dynamic With(string field)
    {
        // GetField with no flags finds public fields only; with several scripts sharing the field,
        // the first one in FindObjectsOfType's order is used, and First throws if none has it.
        return Object.FindObjectsOfType<MonoBehaviour>().First(m => m.GetType().GetField(field) != null);
    }

    /// <summary>Each with its own scripts; Level 60 has Level 50's, its boss set apart by the scene's name.</summary>
    public static readonly TheoryData<string> BossLevels = new TheoryData<string> { "Level 10", "Level 20", "Level 30", "Level 40", "Level 50" };

    /// <summary>
    /// Level 60 is added here as inline data, so only this theory runs it; the other theories use
    /// the five scenes in BossLevels.
    /// </summary>
    [Theory, MemberData(nameof(BossLevels)), InlineData("Level 60")]
    public void BossComesWhenTheLevelsTimeRunsOutLosesHealthToAttackCoinsAndFallsToTheKingsRageWithThreeOrbsAndTheRunsCoinsPaidOnce(string scene)
    {
        // The character keyed playerID99z9zz is marked bought and selected before the scene
        // starts.
        PlayerPrefs.SetInt("playerID99z9zzBought", 1);
        PlayerPrefs.SetInt("playerID99z9zzSelected", 1);
        Game.Start(scene);
        dynamic generator = With("bossAppearTiming");
        GameObject boss = generator.BossV1;
        // The timing is read from the generator itself: 0.1 s before it the boss must still be
        // hidden, and 0.4 s after it the boss must be shown.
        Game.Run((float)generator.bossAppearTiming - 0.1f);
        Assert.False(boss.activeSelf);
        Game.Run(0.5f);
        Assert.True(boss.activeSelf);

        // The boss's first MonoBehaviour is taken as its fight script, and its BossHp is read
        // dynamically.
        dynamic fight = boss.GetComponent<MonoBehaviour>();
        int full = fight.BossHp;
        // The attack coins hit with no input; the boss must lose health within 10 s.
        RunUntil(() => fight.BossHp < full, 10f);

        dynamic rage = With("theCameraShake");
        Transform camera = rage.theCameraShake.transform;
        // The camera's resting position: the shake moves it, and it must come back to exactly this
        // spot.
        var still = camera.localPosition;
        rage.RageOn();
        // Three seconds into the rage the camera is off its spot; at 14.2 s it is back, and 0.2 s
        // later the boss is at or below zero.
        Game.Run(3f);
        Assert.NotEqual(still, camera.localPosition);
        Game.Run(11.2f);
        Assert.Equal(still, camera.localPosition);
        Game.Run(0.2f);
        Assert.True(fight.BossHp <= 0);
        Assert.Equal((int)fight.BossHp, PlayerPrefs.GetInt("BossHp"));
        dynamic level = Object.FindObjectsOfType<MonoBehaviour>().First(m => m.GetType().Name.EndsWith("LevelManager"));
        // CoinHolder starts at 0, so an equal value 0.6 s after the win means the coins were paid
        // once; 0.4 s later the scene is Success Game Over.
        Game.Run(0.6f);
        Assert.True(level.coinCount > 0);
        Assert.Equal((int)level.coinCount, PlayerPrefs.GetInt("CoinHolder"));
        Game.Run(0.4f);
        Assert.Equal("Success Game Over", Game.Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("OrbNumber"));
    }

    [Theory, MemberData(nameof(BossLevels))]
    public void BoughtGoldenShieldTakesTheNormalShieldsPlaceBeforeTheBoss(string scene)
    {
        PlayerPrefs.SetInt("BoughtGoldenShield", 1);
        Game.Start(scene);
        dynamic generator = With("bossAppearTiming");
        // Ten direct calls to the generator; with the golden shield bought, none of the spawned
        // power-ups may carry the normal shield's tag.
        for (int i = 0; i < 10; i++) generator.PowerUpGeneration();
        var tags = GameObject.FindObjectsOfType<GameObject>().Select(g => g.tag).Where(t => t.StartsWith("Power Up")).ToList();
        Assert.Contains("Power Up Golden Shield", tags);
        Assert.DoesNotContain("Power Up Normal Shield", tags);
    }

    [Theory, MemberData(nameof(BossLevels))]
    public void SwordAttackLengthBoughtInTheStoreIsHowLongTheFightsAttackLasts(string scene)
    {
        // Sword level 1 and 1000 coins pay for one upgrade, after which the store describes 14
        // seconds.
        PlayerPrefs.SetInt("SwordATKLevel", 1);
        PlayerPrefs.SetInt("CoinHolder", 1000);
        Game.Start("Store");
        var sword = Find<SwordATKManager>();
        sword.clickUpgradeLevel();
        Game.Run(0.1f);
        Assert.Equal("Sword ATK lasts for 14 seconds", sword.currentDescription.text);

        // Prefs carry over to the boss level, so the bought length applies there.
        Game.Start(scene);
        dynamic powerUps = With("ATKPowerActive");
        RunUntil(() => powerUps.ATKPowerActive, 10f);
        // RunUntil stops on the first 0.02 s frame where the attack is active, so the countdown
        // has run down at most a frame or two from 14.
        Assert.InRange((float)powerUps.ATKCountdown, 13.5f, 14f);
    }
}
