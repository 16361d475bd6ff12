// Each test starts from a fresh install: no saved state, no ad shown, nobody signed in; and ends with no
// exception thrown by a script's message (the engine logs them and goes on, so a test would not see them).
using System;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Advertisement.Reset();
        PlayGamesPlatform.Reset();
        UnityPurchasing.Reset();
        UnityEngine.Random.InitState(1);
    }

    public void Dispose()
    {
        Assert.True(Engine.Exceptions.Count == 0, string.Join("\n", Engine.Exceptions.Select(e => e.ToString())));
    }

    protected static T Find<T>() where T : Object { return Object.FindObjectOfType<T>(); }

    /// <summary>Runs frames until the condition holds, at most the given seconds, and checks that it holds.</summary>
    protected static void RunUntil(Func<bool> done, float seconds)
    {
        for (float t = 0f; t < seconds && !done(); t += 0.02f) Engine.RunFrame();
        Assert.True(done());
    }

    /// <summary>Runs frames while the scene stays, at most the given seconds: the frame that loads the next scene is the last.</summary>
    protected static void RunWhileIn(string scene, float maxSeconds = 30f)
    {
        for (float t = 0f; t < maxSeconds && Game.Scene == scene; t += 0.02f) Engine.RunFrame();
    }
}
