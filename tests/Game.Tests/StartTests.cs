// The start as a player drives it from the command line: buttons pressed by their Class.Method, swipes and tilt.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    /// <summary>Runs the program with the given arguments; returns what it printed and what it reported.</summary>
    static (string shown, string reported) Start(params string[] args)
    {
        var shown = new StringWriter();
        var reported = new StringWriter();
        // Keep the real writers so the finally block restores them even when Main throws;
        // otherwise later tests would print into these writers.
        var (stdout, stderr) = (Console.Out, Console.Error);
        Console.SetOut(shown);
        Console.SetError(reported);
        try { Program.Main(args); }
        finally { Console.SetOut(stdout); Console.SetError(stderr); }
        return (shown.ToString(), reported.ToString());
    }

    [Fact]
    public void ButtonsAndASwipeWalkFromTheMainMenuThroughTheMapAndCharacterSelectionIntoALevel()
    {
        var (shown, reported) = Start("Main Menu 2", "SceneLoader.Mission", "MissionManager1.SunLightEstate",
            "SELevelSelectionManager.Level1", "swipe-left", "CharSelection.PLAY", "1");
        Assert.Contains("Scene: Level 1", shown);
        Assert.DoesNotContain("Unknown input", reported);
    }

    [Fact]
    public void TiltSteersTheBonusWorldAndAButtonTheSceneLacksIsReportedUnknown()
    {
        var (_, reported) = Start("Moon", "tilt=0.5", "1", "Nope.Store", "SceneLoader.Store", "CharSelection.Nope");
        Assert.True(Find<MoonPlayerController>().transform.position.x > 0.5f);
        // Splitting on the marker gives one more piece than it occurs, so three unknown buttons
        // give four pieces.
        Assert.Equal(3, reported.Split("Unknown input: ").Length - 1);
    }
}
