/*
 * Drives a run in Level 14 into one of two bonus worlds by placing a pooled power-up on the
 * player. It then checks three things: the bonus world lasts for the bought length, its coins are
 * added to the level's count on return, and quitting from its pause menu ends in Game Over.
 * Further tests cover the Moon world's tilt steering and pause, and Generic Level's coin count and
 * death countdown. The Level 14 coins are read back from the Level3TempoCoinCount pref, where the
 * level keeps them while the run is away.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BonusWorldTests : GameTest
{
    /// <summary>Starts "Level 14", lets it gather coins, and puts the power-up with the given tag in the player's way,
    /// as the generator does; returns the coins that the level kept for the player's return.</summary>
    static int TouchPowerUp(string tag)
    {
        Game.Start("Level 14");
        Game.Run(1f);
        // The pool is chosen by the tag on its pooledCoin object, so each tag selects a different
        // pool; First throws if no pool in the scene has that tag, which fails the test.
        var pool = Object.FindObjectsOfType<PowerUpPooling>().First(p => p.pooledCoin.CompareTag(tag));
        var powerUp = pool.GetPooledx2PowerUp();
        // The power-up is put on the player's position instead of waiting for the generator, so
        // the contact happens within the next frames.
        powerUp.transform.position = Find<Level3PlayerController>().transform.position;
        powerUp.SetActive(true);
        // A tenth of a second must be enough both for the contact and for the request to load the
        // bonus world, because the caller checks Game.Scene straight after.
        Game.Run(0.1f);
        return PlayerPrefs.GetInt("Level3TempoCoinCount");
    }

    [Theory]
    [InlineData("Power Up Coin Spinner", "Moon", "CoinSpinnerLength")]
    [InlineData("Power Up Heavens Coins", "Unicorn", "HeavensCoinsLength")]
    public void APowerUpSendsTheRunToABonusWorldForTheBoughtLengthAndItsCoinsComeBackToTheLevel(string tag, string world, string length)
    {
        // A bought length of 12 seconds: 0.1 s has passed in TouchPowerUp, so after 11.5 more
        // (11.6 s) the run must still be in the world, and within one more second (12.6 s) it must
        // be back.
        PlayerPrefs.SetInt(length, 12);
        int levelCoins = TouchPowerUp(tag);
        Assert.True(levelCoins > 0);
        Assert.Equal(world, Game.Scene);

        Game.Run(11.5f);
        Assert.Equal(world, Game.Scene);
        // The bonus coins are read from the world's own score manager, picked by the world's name.
        int bonus = world == "Moon" ? Find<MoonScoreManager>().moonCoinCount : Find<UnicornScoreManager>().unicornCoinCount;
        Assert.True(bonus > 0);

        // RunWhileIn stops on the frame that requests Level 14, so the next assertion sees the new
        // scene.
        RunWhileIn(world, 1f);
        Assert.Equal("Level 14", Game.Scene);
        // One more frame lets the reloaded level's scripts run before its count and text are read.
        Engine.RunFrame();
        var level = Find<Level3LevelManager>();
        // For example, 7 coins kept by the level plus 5 from the world must show as 12 in
        // coinCount and as " 12" in the text, which has a leading space.
        Assert.Equal(levelCoins + bonus, level.coinCount);
        Assert.Equal(" " + level.coinCount, level.coinText.text);
    }

    [Theory]
    [InlineData("Power Up Coin Spinner")]
    [InlineData("Power Up Heavens Coins")]
    public void QuittingFromABonusWorldsPauseMenuEndsTheLevelInGameOver(string tag)
    {
        TouchPowerUp(tag);
        // Only one bonus world's pause menu is in the scene; Find returns null for the other, and
        // that null decides which branch runs.
        var moon = Find<moonPauseMenu>();
        var unicorn = Find<unicornPauseMenu>();
        // BackToMap only opens the AreYouSure confirmation; the run is quit by AYSYes.
        if (moon != null) { moon.PauseGame(); moon.BackToMap(); Assert.True(moon.AreYouSure.activeSelf); moon.AYSYes(); }
        else { unicorn.PauseGame(); unicorn.BackToMap(); Assert.True(unicorn.AreYouSure.activeSelf); unicorn.AYSYes(); }
        Engine.RunFrame();
        Assert.Equal("Game Over", Game.Scene);
        // EndthLevel must name the level the run came from, not the bonus world.
        Assert.Equal("Level 14", PlayerPrefs.GetString("EndthLevel"));
    }

    [Fact]
    public void TiltingSteersTheMoonPlayerAndTheBackKeyPausesTheTimerUntilResumeCountsDown()
    {
        // Written as if the player had been sent from Level 14, since the Moon scene is started
        // directly here.
        PlayerPrefs.SetString("SentFromScene", "Level 14");
        Game.Start("Moon");
        var player = Find<MoonPlayerController>();
        var score = Find<MoonScoreManager>();
        // A rightward tilt of 0.5; after 0.4 s the player must be past x = 0.5.
        Input.SetAcceleration(new Vector3(0.5f, 0f, 0f));
        Game.Run(0.4f);
        Assert.True(player.transform.position.x > 0.5f);

        Game.Back();
        float x = player.transform.position.x;
        float timer = score.moonTimerCountdown;
        // While paused, two seconds must move neither the player nor the timer.
        Game.Run(2f);
        Assert.True(score.thePauseScreen.activeSelf);
        Assert.Equal(x, player.transform.position.x);
        Assert.Equal(timer, score.moonTimerCountdown);

        score.ResumeGame();
        // Half a second after resuming, the countdown shows "3" and the player cannot move yet; 4
        // s later both movement and the timer have resumed.
        Game.Run(0.5f);
        Assert.Equal("3", score.Resumptiontext.text);
        Assert.False(player.canMove);
        Game.Run(4f);
        Assert.True(player.canMove);
        Assert.True(player.transform.position.x > x);
        Assert.True(score.moonTimerCountdown < timer);
    }

    [Fact]
    public void GenericLevelCountsTouchedCoinsAndItsDeathCountdownEndsInGameOverWithTheCoinsSaved()
    {
        Game.Start("Generic Level");
        var manager = Find<LevelManager>();
        // The level gathers coins in two seconds with no input.
        Game.Run(2f);
        int coins = manager.coinCount;
        Assert.True(coins > 0);
        Assert.Equal(" " + coins, manager.coinText.text);

        // onDeath is called directly; its countdown must not end before 9.5 s and must end within
        // one more second.
        manager.onDeath();
        Assert.True(manager.onDeathScreen.activeSelf);
        Game.Run(9.5f);
        Assert.Equal("Generic Level", Game.Scene);
        RunWhileIn("Generic Level", 1f);
        Assert.Equal("Game Over", Game.Scene);
        // CoinHolder starts from nothing after GameTest clears the prefs, so both keys equal the
        // run's coins.
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinCount"));
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinHolder"));
    }
}
