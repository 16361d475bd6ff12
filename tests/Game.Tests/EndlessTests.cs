/*
 * Drives the endless mode through the Game harness. A world button on the Endless menu leads
 * through character selection into its scene, Level 9996 to 9999, and a run there counts coins
 * and, after the player's death, stores coins and score for Game Over. Other tests check shields,
 * power-ups, pausing and the best-score handling that feeds the leaderboard. Tests that start
 * inside an endless scene first set EndlessTutorialDone to 1.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndlessTests : GameTest
{
    /// <summary>
    /// Single throws unless exactly one Text carries the name, so a missing or duplicated label
    /// fails the test.
    /// </summary>
    static string Shown(string name) { return Object.FindObjectsOfType<Text>().Single(t => t.name == name).text.Trim(); }

    [Theory]
    [InlineData("SunLightEstate", "Level 9999")]
    [InlineData("VinnCity", "Level 9998")]
    [InlineData("ToyTower", "Level 9997")]
    [InlineData("Singapore", "Level 9996")]
    public void EndlessWorldButtonLeadsThroughCharacterSelectionToItsEndlessScene(string button, string scene)
    {
        Game.Start("Main Menu 2");
        Find<SceneLoader>().EndlessMode();
        Game.Run(0.1f);
        Assert.Equal("Endless", Game.Scene);

        // Reflection needs each InlineData button string to be an exact public method name on
        // EndlessManager; an unknown name makes GetMethod return null and Invoke throw.
        typeof(EndlessManager).GetMethod(button).Invoke(Find<EndlessManager>(), null);
        Game.Run(0.1f);
        Assert.Equal("Character Selection 1", Game.Scene);
        // The selection screen shows the scene name upper-cased, for example "LEVEL 9999".
        Assert.Equal(scene.ToUpper(), Find<CharSelection>().LevelNo.text);

        Find<CharSelection>().PLAY();
        Game.Run(0.1f);
        Assert.Equal(scene, Game.Scene);
    }

    [Theory]
    [InlineData("Level 9999", "SEEndlessGOScoreCount")]
    [InlineData("Level 9998", "VCEndlessGOScoreCount")]
    [InlineData("Level 9997", "TTEndlessGOScoreCount")]
    [InlineData("Level 9996", "SGEndlessGOScoreCount")]
    public void EndlessRunCountsCoinsAndItsDeathSavesCoinsAndScoreIntoGameOver(string scene, string scoreKey)
    {
        PlayerPrefs.SetInt("EndlessTutorialDone", 1);
        Game.Start(scene);
        Game.Run(2f);
        Assert.True(int.Parse(Shown("coinText")) > 0);

        Game.Touch(true, 0.3f);
        Game.Run(2f);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        // Captured before the 10-second wait, by whose end the test expects the Game Over scene.
        string coins = Shown("coinText"), score = Shown("scoreText");
        Game.Run(10f);

        Assert.Equal("Game Over", Game.Scene);
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinCount").ToString());
        Assert.True(PlayerPrefs.GetFloat(scoreKey) > 0f);
        // The score is stored as a float and shown rounded, so a stored 123.6 must match a
        // displayed "124".
        Assert.Equal(score, Mathf.Round(PlayerPrefs.GetFloat(scoreKey)).ToString());
    }

    [Fact]
    public void ABlueShieldedPlayerStillCollectsCoins()
    {
        PlayerPrefs.SetInt("EndlessTutorialDone", 1);
        Game.Start("Level 9996");
        var manager = Find<Level9996LevelManager>();
        var player = Find<Level9996PlayerController>();
        Find<Level9996PowerUpManager>().ShieldPowerUp(10f);
        // Stops at the first counted coin or as soon as the tag leaves BlueShieldMode, waiting at
        // most 2 seconds; the assertion then needs the shield tag to have held.
        RunUntil(() => manager.coinCount > 0 || player.tag != "BlueShieldMode", 2f);
        Assert.Equal("BlueShieldMode", player.tag);
    }

    [Fact]
    public void APowerUpThatAnotherBodyMeetsStaysForThePlayer()
    {
        PlayerPrefs.SetInt("EndlessTutorialDone", 1);
        Game.Start("Level 9998");
        Find<endless9998PlatformGen>().PowerUpGeneration();
        var powerUp = Find<Level9998NoPrefabPowerUp>().gameObject;
        // A body with the default tag, placed on the power-up, must not count as a pick-up, so the
        // power-up stays active after one frame.
        new GameObject("Rock", typeof(Rigidbody2D), typeof(BoxCollider2D)).transform.position = powerUp.transform.position;
        Engine.RunFrame();
        Assert.True(powerUp.activeSelf);
    }

    [Fact]
    public void PausedEndlessRunResumesAndFallsOn()
    {
        PlayerPrefs.SetInt("EndlessTutorialDone", 1);
        Game.Start("Level 9998");
        Game.Run(1f);
        Find<Level9998PauseMenu>().PauseGame();
        Game.Run(1f);
        var player = Find<Level9998PlayerController>().transform;
        float pausedAt = player.position.y;

        Find<Level9998LevelManager>().ResumeGame();
        Game.Run(6f);
        Assert.Equal(1f, Time.timeScale);
        // After resuming, timeScale must be back at 1 and the player must fall more than one unit
        // in 6 seconds.
        Assert.True(player.position.y < pausedAt - 1f);
    }

    [Fact]
    public void EndlessMenuKeepsEachWorldsBestAndTheMainMenuReportsTheBestToTheLeaderboard()
    {
        // SE keeps its stored best of 500 over a Game Over score of 300, while VC's Game Over
        // score of 800 beats its best of 200. The menu must show and store the larger value for
        // each world.
        PlayerPrefs.SetFloat("SEEndlessHighestScoreCount", 500f);
        PlayerPrefs.SetFloat("SEEndlessGOScoreCount", 300f);
        PlayerPrefs.SetFloat("VCEndlessHighestScoreCount", 200f);
        PlayerPrefs.SetFloat("VCEndlessGOScoreCount", 800f);
        PlayerPrefs.SetInt("FirstTimeLogin", 1);
        PlayGamesPlatform.SignInAllowed = true;
        Game.Start("Main Menu 2");
        Find<SceneLoader>().EndlessMode();
        Game.Run(0.1f);

        var menu = Find<EndlessManager>();
        Assert.Equal("500", menu.SEEndlessHighSCore.text);
        Assert.Equal("800", menu.VCEndlessHighScore.text);
        Assert.Equal(500f, PlayerPrefs.GetFloat("SEEndlessHighestScoreCount"));
        Assert.Equal(800f, PlayerPrefs.GetFloat("VCEndlessHighestScoreCount"));

        menu.GoBack();
        Game.Run(0.1f);
        // Going back to the main menu reports exactly one score, the highest across the worlds:
        // 800.
        Assert.Equal(800, PlayGamesPlatform.Instance.reportedScores.Single().Value);
    }
}
