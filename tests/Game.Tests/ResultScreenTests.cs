/*
 * Checks the Game Over and Success Game Over screens. The two share field and method names, which
 * are reached by reflection. The tests cover paying the run's coins with the character's bonus and
 * the golden coin, the ad that doubles them, the mission shown, replay and back-to-map routing,
 * and the orbs won. Load starts the scene and returns its screen script, and Field reads a public
 * field by name.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class ResultScreenTests : GameTest
{
    static object Field(Component screen, string name) { return screen.GetType().GetField(name).GetValue(screen); }

    static Component Load(string scene, Type screen)
    {
        Game.Start(scene);
        return (Component)Object.FindObjectOfType(screen);
    }

    [Theory]
    [InlineData("Game Over", typeof(GOButtonManager))]
    [InlineData("Success Game Over", typeof(SuccessManager))]
    public void TheRunsCoinsArePaidWithTheCharactersBonusAndTheGoldenCoinAndTheAdDoublesThem(string scene, Type type)
    {
        // Coins: 40 from the run, 100 held; the screen must show a total of 160 and hold 260.
        PlayerPrefs.SetInt("CoinHolder", 100);
        PlayerPrefs.SetInt("CoinCount", 40);
        PlayerPrefs.SetString("EndthLevel", "Level 5");
        PlayerPrefs.SetInt("playerID15f0agBought", 1);
        PlayerPrefs.SetInt("playerID15f0agSelected", 1);
        PlayerPrefs.SetInt("BoughtGoldenCoin", 1);
        var screen = Load(scene, type);
        Assert.Equal("+100%", ((Text)Field(screen, "vinnyEffectText")).text);
        Assert.Equal("160", ((Text)Field(screen, "TotalCoinSUM")).text);
        Assert.Equal(260, PlayerPrefs.GetInt("CoinHolder"));

        Assert.True(((GameObject)Field(screen, "DoubleUpButton")).activeSelf);
        // The ad doubles the shown total to 320 and adds another 160 to the holder, giving 420.
        type.GetMethod("DoubleUp").Invoke(screen, null);
        Game.Run(0.1f);
        Assert.Equal("320", ((Text)Field(screen, "TotalCoinSUM")).text);
        Assert.Equal(420, PlayerPrefs.GetInt("CoinHolder"));
    }

    [Fact]
    public void ASkippedAdPaysNothingMore()
    {
        PlayerPrefs.SetInt("CoinCount", 40);
        PlayerPrefs.SetString("EndthLevel", "Level 5");
        // No CoinHolder is set, so 40 after a skipped ad means only the run's coins were paid.
        var screen = (GOButtonManager)Load("Game Over", typeof(GOButtonManager));
        Advertisement.nextResult = ShowResult.Skipped;
        screen.DoubleUp();
        Game.Run(0.1f);
        Assert.Equal(40, PlayerPrefs.GetInt("CoinHolder"));
        // After a skipped ad the double-up button must be hidden.
        Assert.False(screen.DoubleUpButton.activeSelf);
    }

    [Theory]
    [InlineData("Game Over", typeof(GOButtonManager))]
    [InlineData("Success Game Over", typeof(SuccessManager))]
    public void Level66ShowsItsMission(string scene, Type type)
    {
        PlayerPrefs.SetString("EndthLevel", "Level 66");
        var screen = Load(scene, type);
        // Level 66 shows Mission11 and hides Mission1.
        Assert.True(((GameObject)Field(screen, "Mission11")).activeSelf);
        Assert.False(((GameObject)Field(screen, "Mission1")).activeSelf);
    }

    [Theory]
    [InlineData("Level 1", "Replay", "Level 1")]
    [InlineData("Level 9999", "Replay", "Level 9999")]
    [InlineData("Level 5", "Replay", "Level 10000")]
    [InlineData("Level 25", "Replay", "Level 10001")]
    [InlineData("Level 45", "Replay", "Level 10002")]
    [InlineData("Level 66", "Replay", "Level 10003")]
    [InlineData("Level 5", "BackToMap", "SELevelSelection")]
    [InlineData("Level 66", "BackToMap", "SGLevelSelection")]
    [InlineData("Level 9999", "BackToMap", "Endless")]
    public void GameOverReplaysTheLevelOrGoesBackToItsMap(string level, string button, string scene)
    {
        PlayerPrefs.SetString("EndthLevel", level);
        PlayerPrefs.SetInt("CoinCount", 40);
        var screen = Load("Game Over", typeof(GOButtonManager));
        typeof(GOButtonManager).GetMethod(button).Invoke(screen, null);
        // One frame is enough, since a requested scene loads at the end of the frame.
        Engine.RunFrame();
        Assert.Equal(scene, Game.Scene);
        // Replay resets CoinCount to 0, and going back to the map keeps the 40.
        Assert.Equal(button == "Replay" ? 0 : 40, PlayerPrefs.GetInt("CoinCount"));
    }

    [Theory]
    [InlineData("Level 5", 2, "firstOrbYes secondOrbYes thirdOrbNo")]
    [InlineData("Level 10", 3, "thirdOrbYes")]
    public void SuccessShowsTheOrbsWonAndContinuesToTheMap(string level, int orbs, string shown)
    {
        PlayerPrefs.SetString("EndthLevel", level);
        PlayerPrefs.SetInt("OrbNumber", orbs);
        var screen = (SuccessManager)Load("Success Game Over", typeof(SuccessManager));
        foreach (var orb in new[] { "firstOrbNo", "firstOrbYes", "secondOrbNo", "secondOrbYes", "thirdOrbNo", "thirdOrbYes" })
            Assert.Equal(shown.Contains(orb), ((GameObject)Field(screen, orb)).activeSelf);

        screen.Continue();
        Engine.RunFrame();
        // Level 10 also continues to SELevelSelection.
        Assert.Equal("SELevelSelection", Game.Scene);
    }
}
