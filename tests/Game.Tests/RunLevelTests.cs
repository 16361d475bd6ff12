// The run levels: Level 1 to 9 with the sibling scenes their scripts name, the arcade Levels 123 to 126, the
// mission scenes 10000 to 10003 and Levels 21 to 39.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Every test starts as a returning player, set in the constructor. A run ends by crashing, by
/// reaching an objective, or by quitting.
/// </summary>
public class RunLevelTests : GameTest
{
    // A returning player, as Character Selection sends one to a run.
    public RunLevelTests()
    {
        PlayerPrefs.SetInt("TutorialDone", 1);
        // progressSlider 1 is the value that CharSelectionTests expect when no triple progress is
        // bought.
        PlayerPrefs.SetInt("progressSlider", 1);
    }

    /// <summary>
    /// FindGameObjectWithTag finds active objects only, so the player must be taken before it is
    /// deactivated; a later call would return null and throw here.
    /// </summary>
    static Transform Player() { return GameObject.FindGameObjectWithTag("Player").transform; }

    /// <summary>
    /// Texts are matched by GameObject name; First throws when none has that name, which is why
    /// arcade rows never ask for coinText.
    /// </summary>
    static Text Shown(string name) { return Object.FindObjectsOfType<Text>().First(t => t.name == name); }

    /// <summary>Flies the player into the buildings' walls beside the falling line and lets it crash.</summary>
    static GameObject Die()
    {
        var player = Player().gameObject;
        // Half a second steering right, then up to 100 × 0.1 = 10 s for the crash.
        Game.Touch(right: true, 0.5f);
        for (int i = 0; i < 100 && player.activeSelf; i++) Game.Run(0.1f);
        Assert.False(player.activeSelf);
        return player;
    }

    [Theory]
    [InlineData("Level 1", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 2", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 12", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 3", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 14", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 19", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 5", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 16", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 6", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 13", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 7", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 17", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 8", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 11", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 18", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 9", "Game Over", "SEGOScoreCount")]
    [InlineData("Level 123", "Arcade Game Over", "REDArcadeGOScoreCount")]
    [InlineData("Level 124", "Arcade Game Over", "BLUEArcadeGOScoreCount")]
    [InlineData("Level 125", "Arcade Game Over", "GREENArcadeGOScoreCount")]
    [InlineData("Level 126", "Arcade Game Over", "PURPLEArcadeGOScoreCount")]
    [InlineData("Level 10000", "Game Over", "SEGOScoreCount", 6)]
    [InlineData("Level 10001", "Game Over", "VCGOScoreCount", 21)]
    [InlineData("Level 10002", "Game Over", "TTGOScoreCount", 41)]
    [InlineData("Level 10003", "Game Over", "SGGOScoreCount", 61)]
    [InlineData("Level 21", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 22", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 23", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 24", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 25", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 26", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 27", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 28", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 29", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 31", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 32", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 33", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 34", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 35", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 36", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 37", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 38", "Game Over", "VCGOScoreCount")]
    [InlineData("Level 39", "Game Over", "VCGOScoreCount")]
    public void TouchesFlyThePlayerACoinCountsAndAWallEndsTheRunIntoItsEndScene(string scene, string end, string scoreKey, int missionLevel = 0)
    {
        // Rows with no missionLevel start the scene directly; the others reach it through
        // character selection, and EndthLevel then holds "Level " plus that number.
        if (missionLevel == 0) Game.Start(scene);
        else
        {
            // a mission scene is reached as the map's level button and character selection's PLAY reach it
            PlayerPrefs.SetInt("LevelSelector", missionLevel);
            PlayerPrefs.SetString("SelectedLevel", "Level " + missionLevel);
            Game.Start("Character Selection 1");
            Find<CharSelection>().PLAY();
            Game.Run(0.1f);
            Assert.Equal(scene, Game.Scene);
        }
        var player = Player();
        // 0.2 s of touching left must carry the player past x = −0.5, and 0.2 s of touching right
        // must then gain more than 0.5.
        Game.Touch(right: false, 0.2f);
        float left = player.position.x;
        Assert.True(left < -0.5f);
        Game.Touch(right: true, 0.2f);
        Assert.True(player.position.x > left + 0.5f);

        bool arcade = end == "Arcade Game Over";
        // Arcade scenes are not read for a coinText; other scenes get up to 50 frames for the text
        // to leave " 0".
        var coinText = arcade ? null : Shown("coinText");
        for (int i = 0; i < 50 && !arcade && coinText.text == " 0"; i++) Engine.RunFrame();
        Assert.True(arcade || int.Parse(coinText.text) > 0);

        Die();
        // Up to 60 × 0.2 = 12 s for the end scene to load.
        for (int i = 0; i < 60 && Game.Scene == scene; i++) Game.Run(0.2f);
        Assert.Equal(end, Game.Scene);
        // Arcade runs must save CoinCount 0; other runs save the last count shown.
        Assert.Equal(arcade ? 0 : int.Parse(coinText.text), PlayerPrefs.GetInt("CoinCount"));
        Assert.True(PlayerPrefs.GetFloat(scoreKey) > 0f);
        Assert.Equal(missionLevel == 0 ? scene : "Level " + missionLevel, PlayerPrefs.GetString("EndthLevel"));
    }

    [Fact]
    public void FallingThreeHundredMetresMeetsLevel1sThirdObjectiveAndSavesTheRun()
    {
        PlayerPrefs.SetInt("CoinHolder", 100);
        Game.Start("Level 1");
        var coinText = Shown("coinText");
        // Up to 20 s of falling with no input; the third objective must end the run by itself.
        RunWhileIn("Level 1", 20f);
        Assert.Equal("Success Game Over", Game.Scene);
        int coins = int.Parse(coinText.text);
        Assert.Equal(3, PlayerPrefs.GetInt("OrbNumber"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level1OrbNumber"));
        Assert.True(coins > 0);
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinCount"));
        // CoinHolder starts at 100, so 100 + coins means the run was paid once.
        Assert.Equal(100 + coins, PlayerPrefs.GetInt("CoinHolder"));
        Assert.True(PlayerPrefs.GetFloat("SEGOScoreCount") > 0f);
        Assert.Equal("Level 1", PlayerPrefs.GetString("EndthLevel"));
    }

    [Fact]
    public void FallingFourHundredFiftyMetresMeetsLevel21sThirdObjectiveAndPaysTheRunsCoinsOnce()
    {
        PlayerPrefs.SetInt("CoinHolder", 100);
        Game.Start("Level 21");
        var level = Find<Level21LevelManager>();
        // sliderMax turning true marks the third objective; the coins are read then, before the
        // scene changes.
        RunUntil(() => level.sliderMax, 30f);
        int coins = level.coinCount;
        Assert.True(coins > 0);
        RunWhileIn("Level 21", 1f);
        Assert.Equal("Success Game Over", Game.Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("Level21OrbNumber"));
        Assert.Equal(100 + coins, PlayerPrefs.GetInt("CoinHolder"));
    }

    // VCM's level 21 (set by the map) is its glide layout: the slider is the distance fallen, the third objective 450
    // meters, here a third of it with character selection's triple progress bought for 50 tokens.
    [Fact]
    public void MissionThirdObjectiveSavesItsOrbsCoinsAndScoreAndLoadsSuccessGameOver()
    {
        // Exactly 50 tokens buy triple progress before PLAY, and the run gets up to 40 × 0.5 = 20
        // s.
        PlayerPrefs.SetInt("TokenHolder", 50);
        PlayerPrefs.SetInt("LevelSelector", 21);
        PlayerPrefs.SetString("SelectedLevel", "Level 21");
        Game.Start("Character Selection 1");
        var selection = Find<CharSelection>();
        selection.TripleProgressToken();
        selection.PLAY();
        Game.Run(0.1f);
        Assert.Equal("Level 10001", Game.Scene);

        for (int i = 0; i < 40 && Game.Scene == "Level 10001"; i++) Game.Run(0.5f);
        Assert.Equal("Success Game Over", Game.Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("OrbNumber"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level21OrbNumber"));
        Assert.Equal("Level 21", PlayerPrefs.GetString("EndthLevel"));
        Assert.True(PlayerPrefs.GetInt("CoinCount") > 0);
        Assert.True(PlayerPrefs.GetFloat("VCGOScoreCount") > 0f);
    }

    [Theory]
    [InlineData(ShowResult.Finished, "Level 2")]
    [InlineData(ShowResult.Skipped, "Game Over")]
    public void AWatchedRewardedAdRevivesTheCrashedPlayerASkippedOneLetsTheCountdownEnd(ShowResult answer, string sceneAfter)
    {
        Game.Start("Level 2");
        // Die returns the player object so that its activeSelf can be read after the revive.
        var player = Die();
        var manager = Find<Level2LevelManager>();
        Assert.True(manager.ReviveWithAds.activeSelf);

        Advertisement.nextResult = answer;
        // A finished ad must revive the player within 1.5 s and record NoOfRevive 1; a skipped one
        // leaves the player down, and the countdown must reach Game Over within the 9 s that
        // follow.
        manager.reviveWithAds();
        Game.Run(1.5f);
        Assert.Equal(answer == ShowResult.Finished, player.activeSelf);
        Assert.Equal(answer == ShowResult.Finished ? 1 : 0, PlayerPrefs.GetInt("NoOfRevive"));
        // After a revive, steering right keeps the player clear of the walls.
        Game.Touch(right: true, 0.2f);
        Game.Run(9f);
        Assert.Equal(sceneAfter, Game.Scene);
    }

    [Fact]
    public void TokensReviveForTwentyMoreEachTimeAndTooFewAreRefused()
    {
        PlayerPrefs.SetInt("TokenHolder", 30);
        Game.Start("Level 2");
        var menu = Find<Level2PauseMenu>();
        var player = Die();
        // The first revive costs 20 tokens: 30 − 20 = 10.
        Assert.Equal("Revive 20", Shown("TokenCounterText").text);
        menu.TokenRevive();
        Assert.Equal(10, PlayerPrefs.GetInt("TokenHolder"));
        Game.Run(1.5f);
        Assert.True(player.activeSelf);
        Game.Touch(right: true, 0.2f);
        Game.Run(3f);

        Die();
        Assert.Equal("Revive 40", Shown("TokenCounterText").text);
        // The second revive asks for 40, more than the 10 left, so it shows NotEnoughTokens and
        // takes nothing.
        menu.TokenRevive();
        Assert.True(menu.NotEnoughTokens.activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("TokenHolder"));
        // The refusal keeps the run in Level 2 for at least 11 s; only NoMoreTokens lets it end in
        // Game Over, within 10.5 s.
        Game.Run(11f);
        Assert.Equal("Level 2", Game.Scene);
        menu.NoMoreTokens();
        Game.Run(10.5f);
        Assert.Equal("Game Over", Game.Scene);
    }

    [Fact]
    public void BackPausesResumeCountsDownThreeTwoOneAndQuitEndsTheRun()
    {
        Game.Start("Level 1");
        Game.Run(1f);
        var manager = Find<Level1LevelManager>();
        var player = Player();
        var coinText = Shown("coinText");
        Game.Back();
        Assert.True(manager.thePauseScreen.activeSelf);
        float y = player.position.y;
        // While paused, a second of play must not move the player down.
        Game.Run(1f);
        Assert.Equal(y, player.position.y);

        manager.ResumeGame();
        Assert.False(manager.thePauseScreen.activeSelf);
        var shown = new List<string>();
        // Each distinct text is recorded while the countdown is visible; the cap of 5 ends the
        // loop if the countdown never hides.
        while (manager.Resumptiontext.gameObject.activeSelf && shown.Count < 5)
        {
            if (shown.LastOrDefault() != manager.Resumptiontext.text) shown.Add(manager.Resumptiontext.text);
            Engine.RunFrame();
        }
        Assert.Equal(new[] { "3", "2", "1", "GLIDE" }, shown);
        Game.Run(0.1f);
        Assert.True(player.position.y < y);

        var menu = Find<Level1PauseMenu>();
        menu.PauseGame();
        menu.BackToMap();
        Assert.True(menu.AreYouSure.activeSelf);
        // AYSYes quits to Game Over with no orb, saving the coins shown and the level played.
        menu.AYSYes();
        Game.Run(0.1f);
        Assert.Equal("Game Over", Game.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("OrbNumber"));
        Assert.Equal(int.Parse(coinText.text), PlayerPrefs.GetInt("CoinCount"));
        Assert.Equal("Level 1", PlayerPrefs.GetString("EndthLevel"));
    }

    [Fact]
    public void DoubleCoinsCountTwoForTheUpgradedLengthThenTheBarRefills()
    {
        // A bought length of 12 s: the bar must still show after 11 s of the 0.5 + 11 that follow
        // pickup, and be gone by 12.5.
        PlayerPrefs.SetInt("DoubleCoinLength", 12);
        Game.Start("Level 2");
        var powerUps = Find<Level2PowerUpManager>();
        // The power-up is generated directly, then the loop gives up to 100 × 0.05 = 5 s for it to
        // be taken.
        Find<twoPlatformGen>().PowerUpGeneration();
        for (int i = 0; i < 100 && !powerUps.Coinx2Active; i++) Game.Run(0.05f);
        Assert.True(powerUps.RadialProgressBar.activeSelf);
        Game.Run(0.5f);
        // While active, each coin counts 2 toward the objective, and the first orb is already won.
        Assert.Equal(2, Find<Level2LevelManager>().coinsForObj);
        Assert.Equal(1, PlayerPrefs.GetInt("OrbNumber"));

        Game.Touch(right: true, 0.2f); // beside the line, clear of the coins and the walls
        Game.Run(11f);
        Assert.True(powerUps.RadialProgressBar.activeSelf);
        Game.Run(1f);
        Assert.False(powerUps.RadialProgressBar.activeSelf);
        // Once the power-up ends, the loading bar is refilled to 1.
        Assert.Equal(1f, Find<Level2RPB>().LoadingBar.GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void AGoldenShieldTakenWhileTheBlueOneIsOnTakesItsPlaceAndItsBar()
    {
        Game.Start("Level 10000");
        var powerUps = Find<SEMPowerUpManager>();
        // A blue shield of 10 s, then after half a second a golden one of 10 s.
        powerUps.ShieldPowerUp(10f);
        Game.Run(0.5f);
        powerUps.goldenShieldPowerUp(10f);
        Game.Run(0.5f);
        Assert.True(powerUps.playerGoldenShield.activeSelf);
        Assert.False(powerUps.playerBlueShield.activeSelf);
        // The golden shield replaces the blue one, and the bar must be more than half full half a
        // second into the golden shield's 10 s.
        Assert.True(Find<SEMRPB>().LoadingBar.GetComponent<Image>().fillAmount > 0.5f);
    }
}
