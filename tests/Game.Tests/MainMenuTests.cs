/*
 * Checks the main menu through the Game harness: coin and token balances, each button's target
 * scene, and character portraits shaded by ownership. It also covers the spin wheel's 23-hour
 * countdown, the quit confirmation on the back key, and Google Play sign-in. When sign-in is
 * allowed and FirstTimeLogin is set, the menu reports the best endless score to the leaderboard.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void MainMenuShowsBalancesAndItsStoreButtonOpensTheStore()
    {
        PlayerPrefs.SetInt("CoinHolder", 120);
        PlayerPrefs.SetInt("TokenHolder", 7);
        Game.Start("Main Menu 2");
        Game.Run(0.1f);
        var menu = Find<SceneLoader>();
        Assert.Equal("120", menu.Cointext.text);
        Assert.Equal("7", menu.Tokentext.text);

        var tips = menu.loadingScreenTips;
        menu.Store();
        Game.Run(0.1f);
        Assert.Equal("Store", Game.Scene);
        Assert.NotEqual("", tips.text); // the loading screen showed a tip while the store loaded
    }

    [Theory]
    [InlineData("Settings", "Settings")]
    [InlineData("EndlessMode", "Endless")]
    [InlineData("Arcade", "ArcadeLevelSelection")]
    [InlineData("Mission", "Mission 1")]
    [InlineData("SpinnyBoi", "Spinning Wheel")]
    [InlineData("CharacterAdjustment", "CharacterAdjustment")]
    public void EachMenuButtonOpensItsScene(string button, string scene)
    {
        Game.Start("Main Menu 2");
        // As with the endless buttons, each string must be an exact public method name on
        // SceneLoader.
        typeof(SceneLoader).GetMethod(button).Invoke(Find<SceneLoader>(), null);
        // A single frame is enough for the scene to switch.
        Engine.RunFrame();
        Assert.Equal(scene, Game.Scene);
    }

    [Fact]
    public void OwnedCharactersShowInColourAndTheOthersAsShadows()
    {
        PlayerPrefs.SetInt("playerID15f0agBought", 1);
        Game.Start("Main Menu 2");
        var menu = Find<SceneLoader>();
        Assert.Equal(Color.white, menu.SunnyVinny.GetComponent<Image>().color);
        // Only one ownership key is set; SunnyVinny shows white, and CityVinny shows as an opaque
        // black shadow, since the three-argument Color has alpha 1.
        Assert.Equal(new Color(0f, 0f, 0f), menu.CityVinny.GetComponent<Image>().color);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(23, false)]
    public void TheSpinWheelCountdownShowsFor23HoursAfterASpin(int hoursAgo, bool counting)
    {
        PlayerPrefs.SetInt("ClickedSpinButton", 1);
        // The spin time is stored as a UTC string. One hour ago leaves a countdown starting
        // "22:59:", because a few seconds pass during the test. Twenty-three hours ago means the
        // wheel has recharged, so the timer is hidden and the recharge animation enabled.
        PlayerPrefs.SetString("TimeOnQuit1", DateTime.UtcNow.AddHours(-hoursAgo).ToString("yyyy-MM-dd HH:mm:ss"));
        Game.Start("Main Menu 2");
        var menu = Find<SceneLoader>();
        Assert.Equal(counting, menu.countDownTimer.activeSelf);
        Assert.Equal(!counting, menu.WheelRechargedAnim.enabled);
        if (counting) Assert.StartsWith("22:59:", menu.countDownTimerText.text);
    }

    [Fact]
    public void TheBackKeyAsksBeforeQuitting()
    {
        // Static, so it is reset first to avoid carrying a value over from an earlier test.
        Application.quitRequested = false;
        Game.Start("Main Menu 2");
        var menu = Find<SceneLoader>();
        Game.Back();
        Assert.True(menu.AYSQuit.activeSelf);
        menu.AYSNO();
        Assert.False(menu.AYSQuit.activeSelf);
        // Choosing no hides the dialog without quitting; a second back press followed by yes does
        // quit.
        Assert.False(Application.quitRequested);

        Game.Back();
        menu.AYSYES();
        Assert.True(Application.quitRequested);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ConnectSignsInWhereTheServiceLetsItAndOnlyThenShowsTheLeaderboard(bool allowed)
    {
        PlayGamesPlatform.SignInAllowed = allowed;
        Game.Start("Main Menu 2");
        var play = Find<GooglePlayServices>();
        play.OnConnectClick();
        Game.Run(0.1f);
        // FirstTimeLogin becomes 1 only after a successful sign-in, and only then do the connected
        // menu and the leaderboard appear.
        Assert.Equal(allowed ? 1 : 0, PlayerPrefs.GetInt("FirstTimeLogin"));
        Assert.Equal(allowed, play.connectedMenu.activeSelf);
        Assert.Equal(!allowed, play.disconnectedMenu.activeSelf);
        play.OnLeaderboardClick();
        Assert.Equal(allowed ? 1 : 0, PlayGamesPlatform.Instance.leaderboardsShown.Count);
    }

    [Fact]
    public void APlayerWhoSignedInBeforeIsSignedInAgainAndTheBestScoreIsReportedBackOnTheMenu()
    {
        PlayGamesPlatform.SignInAllowed = true;
        PlayerPrefs.SetInt("FirstTimeLogin", 1);
        // The endless best of 2500 beats the 1500 of the other key, so 2500 is the one score
        // expected at the leaderboard.
        PlayerPrefs.SetFloat("SEHighestScoreCount", 1500f);
        PlayerPrefs.SetFloat("VCEndlessHighestScoreCount", 2500f);
        Game.Start("Main Menu 2");
        // A player who logged in before doesn't see the first-time login button.
        Assert.False(Find<GooglePlayServices>().FirstTimeLoginButton.activeSelf);

        Find<SceneLoader>().Mission();
        Game.Run(0.1f);
        // Returning from the mission menu to the main menu is what triggers the single score
        // report.
        Find<MissionManager1>().GoBack();
        Game.Run(0.1f);
        Assert.Equal(2500, Assert.Single(PlayGamesPlatform.Instance.reportedScores).Value);
    }
}
