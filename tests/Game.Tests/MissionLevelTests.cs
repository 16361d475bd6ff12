using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionLevelTests : GameTest
{
    /// <summary>The map's level button sets the level; character selection's PLAY loads its mission scene. A per-level
    /// scene is started by name.</summary>
    static Transform Play(string scene, int level)
    {
        PlayerPrefs.SetInt("LevelSelector", level);
        PlayerPrefs.SetString("SelectedLevel", "Level " + level);
        if (scene.StartsWith("Level 1000"))
        {
            Game.Start("Character Selection 1");
            Object.FindObjectOfType<CharSelection>().PLAY();
            Game.Run(0.1f);
            Assert.Equal(scene, Game.Scene);
        }
        else
        {
            PlayerPrefs.SetInt("progressSlider", 1);
            Game.Start(scene);
        }
        return GameObject.FindGameObjectWithTag("Player").transform;
    }

    static int CoinsShown() { return int.Parse(Object.FindObjectsOfType<Text>().Single(t => t.name == "coinText").text); }

    [Theory]
    [InlineData("Level 10000", 6, "SEGOScoreCount")]
    [InlineData("Level 10001", 21, "VCGOScoreCount")]
    [InlineData("Level 10002", 41, "TTGOScoreCount")]
    [InlineData("Level 10003", 61, "SGGOScoreCount")]
    [InlineData("Level 21", 21, "VCGOScoreCount")]
    [InlineData("Level 22", 22, "VCGOScoreCount")]
    [InlineData("Level 23", 23, "VCGOScoreCount")]
    [InlineData("Level 24", 24, "VCGOScoreCount")]
    [InlineData("Level 25", 25, "VCGOScoreCount")]
    [InlineData("Level 26", 26, "VCGOScoreCount")]
    [InlineData("Level 27", 27, "VCGOScoreCount")]
    [InlineData("Level 28", 28, "VCGOScoreCount")]
    [InlineData("Level 29", 29, "VCGOScoreCount")]
    [InlineData("Level 31", 31, "VCGOScoreCount")]
    [InlineData("Level 32", 32, "VCGOScoreCount")]
    [InlineData("Level 33", 33, "VCGOScoreCount")]
    [InlineData("Level 34", 34, "VCGOScoreCount")]
    [InlineData("Level 35", 35, "VCGOScoreCount")]
    [InlineData("Level 36", 36, "VCGOScoreCount")]
    [InlineData("Level 37", 37, "VCGOScoreCount")]
    [InlineData("Level 38", 38, "VCGOScoreCount")]
    [InlineData("Level 39", 39, "VCGOScoreCount")]
    public void RunFliesByTouchTakesCoinsAndDiesIntoGameOverWithItsCoinsAndScoreSaved(string scene, int level, string scoreKey)
    {
        var player = Play(scene, level);
        float x = player.position.x;
        Game.Touch(true, 0.2f);
        Assert.True(player.position.x > x + 0.5f);
        Game.Touch(false, 0.2f);
        Assert.True(player.position.x < x + 0.5f);

        Game.Run(2f);
        Assert.True(CoinsShown() > 0);

        Game.Touch(true, 1.5f);
        Assert.False(player.gameObject.activeSelf);
        int coins = CoinsShown();
        Game.Run(11f);
        Assert.Equal("Game Over", Game.Scene);
        Assert.Equal(coins, PlayerPrefs.GetInt("CoinCount"));
        Assert.True(PlayerPrefs.GetFloat(scoreKey) > 0f);
    }

    // VCM's level 21 (set by the map) is its glide layout: the slider is the distance fallen, the third objective 450
    // meters, here a third of it with character selection's triple progress bought for 50 tokens.
    [Fact]
    public void MissionThirdObjectiveSavesItsOrbsCoinsAndScoreAndLoadsSuccessGameOver()
    {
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
}
