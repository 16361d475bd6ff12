/*
 * Plays Level 4 through the Game harness. Flight collects coins and reaches the first objective,
 * and death routes to Success Game Over or Game Over with CoinCount, EndthLevel and OrbNumber
 * saved. An ad revive, a pause with its resume countdown and a bought golden shield power-up are
 * also checked.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Level4Tests : GameTest
{
    [Fact]
    public void TouchesFlyThePlayerThroughCoinsToTheFirstObjectiveAndDeathEndsInSuccessWithTheCoinsSaved()
    {
        Game.Start("Level 4");
        var player = Find<Level4PlayerController>();
        var manager = Find<Level4LevelManager>();
        Game.Run(3.5f);
        int coins = manager.coinCount;
        Assert.True(coins > 0);
        // The coin label has a leading space, so 12 coins read " 12".
        Assert.Equal(" " + coins, manager.coinText.text);
        Assert.True(manager.objOne);

        Game.Touch(true, 0.5f);
        // Compared at one decimal place of precision.
        Assert.Equal(2.5f, player.transform.position.x, 1);
        RunWhileIn("Level 4");
        Assert.Equal("Success Game Over", Game.Scene);
        Assert.Equal(manager.coinCount, PlayerPrefs.GetInt("CoinCount")); // with those a shielded flight took on its way
        Assert.Equal("Level 4", PlayerPrefs.GetString("EndthLevel"));
        // One orb, because objOne was already reached before the death.
        Assert.Equal(1, PlayerPrefs.GetInt("OrbNumber"));
    }

    [Theory]
    [InlineData("Level 4")]
    [InlineData("Level 15")]
    public void DeathBeforeAnyObjectiveEndsInGameOverWithNoOrb(string level)
    {
        // Preset to 2 so the final 0 shows that the death overwrote it.
        PlayerPrefs.SetInt("OrbNumber", 2);
        Game.Start(level);
        var player = Find<Level4PlayerController>();
        Game.Touch(true, 0.5f);
        Game.Run(1f);
        int coins = Find<Level4LevelManager>().coinCount;
        Assert.False(player.gameObject.activeSelf);
        RunWhileIn(level);
        Assert.Equal("Game Over", Game.Scene);
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinCount"));
        Assert.Equal(level, PlayerPrefs.GetString("EndthLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("OrbNumber"));
    }

    [Theory]
    [InlineData(ShowResult.Finished, "Level 4")]
    [InlineData(ShowResult.Skipped, "Game Over")]
    public void AWatchedAdRevivesThePlayerAndTheRunGoesOn(ShowResult watched, string sceneAfterCountdown)
    {
        Game.Start("Level 4");
        var manager = Find<Level4LevelManager>();
        var player = Find<Level4PlayerController>();
        Game.Touch(true, 0.5f);
        Game.Run(1f);
        Assert.True(manager.ReviveWithAds.activeSelf);

        // Sets the ad outcome for the reviveWithAds call. A finished ad revives the player and the
        // run stays in Level 4 through the 11 seconds; a skipped one leaves the player dead and
        // leads to Game Over.
        Advertisement.nextResult = watched;
        manager.reviveWithAds();
        Assert.Equal(watched == ShowResult.Finished, player.gameObject.activeSelf);
        RunWhileIn("Level 4", 11f);
        Assert.Equal(sceneAfterCountdown, Game.Scene);
    }

    [Fact]
    public void TheBackKeyPausesTheRunAndResumeCountsDownBeforeTheFlightGoesOn()
    {
        Game.Start("Level 4");
        var player = Find<Level4PlayerController>();
        var manager = Find<Level4LevelManager>();
        Game.Back();
        Assert.True(manager.thePauseScreen.activeSelf);
        Assert.False(player.canMove);
        float y = player.transform.position.y;
        Game.Touch(true, 0.5f);
        // While paused, a touch moves the player neither along x nor along y.
        Assert.Equal(0f, player.transform.position.x);
        Assert.Equal(y, player.transform.position.y);

        manager.ResumeGame();
        Game.Run(0.5f);
        Assert.False(manager.thePauseScreen.activeSelf);
        // Half a second after resuming, the countdown reads "3" and the player still can't move.
        // Only after 4 more seconds are movement and timeScale 1 back, and the player has dropped
        // below the paused height.
        Assert.Equal("3", manager.Resumptiontext.text);
        Assert.False(player.canMove);
        Game.Run(4f);
        Assert.True(player.canMove);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(player.transform.position.y < y);
    }

    [Fact]
    public void ABoughtGoldenShieldsPowerUpTurnsThePlayersGoldenShieldOnWithThePickUpSound()
    {
        // The purchase flag is set before the scene starts.
        PlayerPrefs.SetInt("BoughtGoldenShield", 1);
        Game.Start("Level 4");
        var powerUps = Find<Level4PowerUpManager>();
        Find<fourPlatformGen>().PowerUpGeneration();
        var powerUp = Find<Level4NoPrefabPowerUp>();
        // Steps 0.05 seconds at a time, at most 100 times (5 seconds), until the golden shield is
        // active.
        for (int i = 0; i < 100 && !powerUps.goldenShieldPowerActive; i++) Game.Run(0.05f);
        Assert.True(powerUps.playerGoldenShield.activeSelf);
        Assert.True(powerUp.PUpickUp.isPlaying);
    }
}
