/*
 * Exercises the character selection screen. It covers paging with swipes and PLAY, which saves the
 * selected character and loads the scene chosen by LevelSelector. It also covers progress in
 * progressSlider, tripled with tokens or doubled by an ad, the boss tips, the way back to each
 * map, and a level's mission text and icon. Each test writes the prefs the screen reads before
 * starting it, because GameTest's constructor clears them all.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class CharSelectionTests : GameTest
{
    [Fact]
    public void SwipeTurnsThePageAndPlaySelectsTheOwnedCharacterAndLoadsTheLevel()
    {
        // LevelSelector 1 leads to Level 1, and the character playerID56e2fj is owned.
        PlayerPrefs.SetInt("LevelSelector", 1);
        PlayerPrefs.SetInt("playerID56e2fjBought", 1);
        PlayerPrefs.SetInt("CoinCount", 40);
        Game.Start("Character Selection 1");
        var pager = Find<ScrollSnapRect>();

        // Swipe(true) turns to the next page and Swipe(false) back; a second swipe back from page
        // 0 must stay on page 0.
        Game.Swipe(true);
        Assert.Equal(1, pager._currentPage);
        Game.Swipe(false);
        Game.Swipe(false);
        Assert.Equal(0, pager._currentPage);
        // The test ends on page 1, the owned character, before pressing PLAY.
        Game.Swipe(true);

        Find<CharSelection>().PLAY();
        Game.Run(0.1f);
        Assert.Equal("Level 1", Game.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("playerID56e2fjSelected"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerIDORIGINALSSelected"));
        // The 40 coins left in CoinCount must be reset to 0 when PLAY starts the run.
        Assert.Equal(0, PlayerPrefs.GetInt("CoinCount"));
    }

    [Fact]
    public void PlayOnACharacterNotOwnedKeepsOriginals()
    {
        // LevelSelector 21 sends PLAY to the scene Level 10001.
        PlayerPrefs.SetInt("LevelSelector", 21);
        Game.Start("Character Selection 1");
        Game.Swipe(true);
        // Two pages right is a character not bought, so PLAY must leave the originals selected.
        Game.Swipe(true);

        Find<CharSelection>().PLAY();
        Game.Run(0.1f);
        Assert.Equal("Level 10001", Game.Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("playerIDORIGINALSSelected"));
        Assert.Equal(0, PlayerPrefs.GetInt("playerID15f0agSelected"));
    }

    [Theory]
    [InlineData(49, false)]
    [InlineData(50, true)]
    public void TripleProgressCostsFiftyTokensOrShowsNotEnough(int tokens, bool bought)
    {
        // The 49 and 50 token rows sit on either side of the 50-token price.
        PlayerPrefs.SetInt("LevelSelector", 2);
        PlayerPrefs.SetInt("TokenHolder", tokens);
        Game.Start("Character Selection 1");
        var selection = Find<CharSelection>();

        selection.TripleProgressToken();
        Assert.Equal(bought ? 0 : tokens, PlayerPrefs.GetInt("TokenHolder"));
        // Buying sets progressSlider to 3; otherwise it must read 1.
        Assert.Equal(bought ? 3 : 1, PlayerPrefs.GetInt("progressSlider"));
        Assert.Equal(!bought, selection.notEnoughTokens.activeSelf);
        if (!bought)
        {
            // notEnoughYes takes the player to the Store.
            selection.notEnoughYes();
            Game.Run(0.1f);
            Assert.Equal("Store", Game.Scene);
        }
        else
        {
            // Once progress is tripled, a skipped ad must leave it at 3.
            Advertisement.nextResult = ShowResult.Skipped;
            selection.DoubleProgressAd();
            Assert.Equal(3, PlayerPrefs.GetInt("progressSlider"));
        }
    }

    [Theory]
    [InlineData(ShowResult.Finished, 2)]
    [InlineData(ShowResult.Skipped, 1)]
    public void DoubleProgressAdDoublesOnlyWhenWatched(ShowResult answer, int progress)
    {
        PlayerPrefs.SetInt("LevelSelector", 2);
        Game.Start("Character Selection 1");
        // The next ad shown reports this result to the screen.
        Advertisement.nextResult = answer;

        Find<CharSelection>().DoubleProgressAd();
        Assert.Equal(progress, PlayerPrefs.GetInt("progressSlider"));
    }

    [Theory]
    [InlineData(10, "SELevelSelection")]
    [InlineData(65, "SGLevelSelection")]
    [InlineData(9997, "Endless")]
    public void BossTipsCloseAndBackToMapReturnsToTheLevelsMap(int level, string map)
    {
        PlayerPrefs.SetInt("LevelSelector", level);
        Game.Start("Character Selection 1");
        var selection = Find<CharSelection>();
        // Of these three levels, the boss tips open only for Level 10.
        Assert.Equal(level == 10, selection.BossTips.activeSelf);
        selection.closeBossTips();
        Assert.False(selection.BossTips.activeSelf);

        selection.BackToMap();
        Game.Run(0.1f);
        // For example, level 10 returns to SELevelSelection, level 65 to SGLevelSelection and
        // level 9997 to Endless.
        Assert.Equal(map, Game.Scene);
    }

    [Fact]
    public void ObjectiveIconOfLevel44IsTheHeavensCoinsUseMission()
    {
        PlayerPrefs.SetInt("LevelSelector", 44);
        Game.Start("Character Selection 1");
        var selection = Find<CharSelection>();
        Assert.Equal("Use Heavens Coins 4 Times", selection.ObjectiveText.text);
        // Assert.Same requires the very sprite held in the MissionOjbective7 field.
        Assert.Same(selection.MissionOjbective7, selection.image.GetComponent<Image>().sprite);
    }
}
