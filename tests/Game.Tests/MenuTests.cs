/*
 * Checks the menu scenes. Settings toggles switch music and sound, and the main menu follows them.
 * The mission map totals each world's orbs, shows its best score and keeps worlds locked; each
 * world and level button leads to its scene, as does the older map. The daily spinning wheel pays
 * a prize and then waits 23 hours, measured from TimeOnQuit1. Buttons are often called by name
 * through reflection; GetMethod returns null for a name that does not exist, and the Invoke that
 * follows then throws.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : GameTest
{
    [Fact]
    public void SettingsSwitchOffMusicAndSoundsAndTheMainMenuFollows()
    {
        Game.Start("Settings");
        var settings = Find<SettingsManager>();
        // After the prefs are cleared both start on, so one press each writes 0.
        settings.MusicButton();
        settings.SoundButton();
        Assert.Equal(0, PlayerPrefs.GetInt("MusicSettings"));
        Assert.Equal(0, PlayerPrefs.GetInt("SoundSettings"));

        settings.Back();
        Game.Run(0.1f);
        Assert.Equal("Main Menu 2", Game.Scene);
        Assert.False(Find<MusicManager>().mainMenuMusic.activeSelf);
        Assert.False(Find<SoundManager>().ButtonClickSound.activeSelf);

        // Reopening Settings from the main menu and pressing music again must write 1.
        Find<SceneLoader>().Settings();
        Game.Run(0.1f);
        Find<SettingsManager>().MusicButton();
        Assert.Equal(1, PlayerPrefs.GetInt("MusicSettings"));
    }

    [Fact]
    public void MissionMapSumsEachWorldsOrbsAndShowsItsBestScore()
    {
        // Levels 1 and 20 are counted in the SE total, 3 + 2 = 5 of 60, and Level 61 in SG's, 1 of
        // 60.
        PlayerPrefs.SetInt("Level1OrbNumber", 3);
        PlayerPrefs.SetInt("Level20OrbNumber", 2);
        PlayerPrefs.SetInt("Level61OrbNumber", 1);
        // The last score of 900 beats the highest of 800, so the map shows 900 and saves it as the
        // new highest.
        PlayerPrefs.SetFloat("SEHighestScoreCount", 800f);
        PlayerPrefs.SetFloat("SEGOScoreCount", 900f);
        Game.Start("Mission 1");
        var map = Find<MissionManager1>();
        Assert.Equal("5/60", map.SETokenCount.text);
        Assert.Equal("1/60", map.SGTokenCount.text);
        Assert.Equal("0/60", map.VCTokenCount.text);
        Assert.Equal("900", map.SEHighSCore.text);
        Assert.Equal(900f, PlayerPrefs.GetFloat("SEHighestScoreCount"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void OtherWorldsStayLockedUntilLevel20HasAnOrb(int level20Orbs, bool locked)
    {
        // With no orb on Level 20, VinnCity stays covered and the ToyTower and SG bases stay
        // hidden; one orb reverses all three.
        PlayerPrefs.SetInt("Level20OrbNumber", level20Orbs);
        Game.Start("Mission 1");
        var map = Find<MissionManager1>();
        Assert.Equal(locked, map.VinnCityCover.activeSelf);
        Assert.Equal(!locked, map.ToyTowerBase.activeSelf);
        Assert.Equal(!locked, map.SGBase.activeSelf);
    }

    [Theory]
    [InlineData("SunLightEstate", "SELevelSelection")]
    [InlineData("VinnCity", "VCLevelSelection")]
    [InlineData("ToyTower", "TTLevelSelection")]
    [InlineData("Singapore", "SGLevelSelection")]
    [InlineData("GoBack", "Main Menu 2")]
    public void EachWorldsButtonOpensItsLevelSelection(string button, string scene)
    {
        Game.Start("Mission 1");
        typeof(MissionManager1).GetMethod(button).Invoke(Find<MissionManager1>(), null);
        Game.Run(0.1f);
        Assert.Equal(scene, Game.Scene);
    }

    [Theory]
    [InlineData("SELevelSelection", typeof(SELevelSelectionManager), 1)]
    [InlineData("SGLevelSelection", typeof(SGLevelSelectionManager), 61)]
    public void LevelSelectionShowsStarsUnlocksTheNextLevelAndItsButtonOpensCharacterSelection(string scene, Type manager, int level)
    {
        // Two orbs on the level show two stars and no third, and they unlock only the next level's
        // button.
        PlayerPrefs.SetInt("Level" + level + "OrbNumber", 2);
        Game.Start(scene);
        var selection = Object.FindObjectOfType(manager);
        // Names are built left to right: for level 61, level + "twostarYes" gives
        // "Level61twostarYes", and level + 1 + "Button" adds first, giving "Level62Button".
        Func<string, bool> shown = name => ((GameObject)manager.GetField("Level" + name).GetValue(selection)).activeSelf;
        Assert.True(shown(level + "twostarYes"));
        Assert.True(shown(level + "threestarNo"));
        Assert.True(shown(level + 1 + "Button"));
        Assert.False(shown(level + 2 + "Button"));

        // The next level's button method, for example Level62 for level 61.
        manager.GetMethod("Level" + (level + 1)).Invoke(selection, null);
        Game.Run(0.1f);
        Assert.Equal("Character Selection 1", Game.Scene);
        Assert.Equal(level + 1, PlayerPrefs.GetInt("LevelSelector"));
        Assert.Equal("Level " + (level + 1), PlayerPrefs.GetString("SelectedLevel"));
    }

    [Fact]
    public void TheOlderMapsLevelButtonSavesTheLevelAndOpensCharacterSelection()
    {
        Game.Start("Mission");
        // Opening the older map writes LevelSelector 1.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSelector"));
        Find<MissionManager>().Level3();
        Game.Run(0.1f);
        Assert.Equal("Character Selection", Game.Scene);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelSelector"));
    }

    [Fact]
    public void ASpinPaysItsPrizeAndTheWheelWaits23HoursBeforeSpinningAgain()
    {
        PlayerPrefs.SetInt("CoinHolder", 100);
        Game.Start("Spinning Wheel");
        // With no saved time, starting the wheel must log exactly one FormatException from a
        // script; clearing it keeps GameTest's Dispose check from failing.
        Assert.IsType<FormatException>(Assert.Single(Engine.Exceptions));
        Engine.Exceptions.Clear();

        var wheel = Find<SpinWheelManager>();
        wheel.Spin();
        // Eight seconds for the spin to settle; with the random seed fixed at 1 by GameTest, the
        // prize is 800, and 100 + 800 = 900.
        Game.Run(8f);
        Assert.Equal("You just won 800 coins!!", wheel.congratsText.text);
        Assert.Equal(900, PlayerPrefs.GetInt("CoinHolder"));
        Assert.False(wheel.SpinButton.activeSelf);

        wheel.BACK();
        Game.Run(0.1f);
        Find<SceneLoader>().SpinnyBoi();
        Game.Run(0.1f);
        wheel = Find<SpinWheelManager>();
        Assert.False(wheel.SpinButton.activeSelf);
        Assert.True(wheel.countDownTimer.activeSelf);

        // The quit time is set back 23 hours in UTC, in the format the wheel reads; the button
        // must return and ClickedSpinButton must reset to 0.
        PlayerPrefs.SetString("TimeOnQuit1", DateTime.UtcNow.AddHours(-23).ToString("yyyy-MM-dd HH:mm:ss"));
        Game.Run(0.1f);
        Assert.True(wheel.SpinButton.activeSelf);
        Assert.False(wheel.countDownTimer.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ClickedSpinButton"));
    }
}
