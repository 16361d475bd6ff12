// The host's side of the engine, as the program and the tests drive it: start at a scene, run frames,
// touch the screen, and tell what the screen shows.
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>Clears the engine and loads the named scene as the game does.</summary>
    public static void Start(string scene)
    {
        Engine.Reset();
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadSceneNow(scene);
        Engine.RunFrame();
    }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }

    public static void Run(float seconds) { Engine.RunSeconds(seconds); }

    /// <summary>A tap held for the given seconds on the left or right half of the screen.</summary>
    public static void Touch(bool right, float seconds = 0.1f)
    {
        var at = new Vector2(right ? Screen.width * 0.75f : Screen.width * 0.25f, Screen.height * 0.5f);
        Input.BeginTouch(0, at);
        Engine.RunSeconds(seconds);
        Input.EndTouch(0);
        Engine.RunFrame();
    }

    /// <summary>One finger across the screen's middle, from one side to the other: towards the left, or the right.</summary>
    public static void Swipe(bool left)
    {
        float from = Screen.width * (left ? 0.9f : 0.1f), y = Screen.height * 0.5f;
        Input.BeginTouch(0, new Vector2(from, y));
        Engine.RunFrame();
        Input.MoveTouch(0, new Vector2(Screen.width - from, y));
        Engine.RunFrame();
        Input.EndTouch(0);
        Engine.RunFrame();
    }

    /// <summary>Presses the button wired to "Class.Method", a public method of the scene's active object of that
    /// class, as its onClick calls it (after the scene's pending Starts, as a tap comes within a frame), and lets the
    /// frame run; false where the scene has no such object or method.</summary>
    public static bool Press(string button)
    {
        int dot = button.IndexOf('.');
        var type = dot > 0 ? typeof(CoinPooling).Assembly.GetType(button.Substring(0, dot)) : null;
        var script = type == null ? null : Object.FindObjectOfType(type);
        var method = script == null ? null : type.GetMethod(button.Substring(dot + 1), System.Type.EmptyTypes);
        if (method == null) return false;
        Engine.CallStarts();
        try { method.Invoke(script, null); }
        catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException); }
        Engine.RunFrame();
        return true;
    }

    /// <summary>The phone's back key, pressed for one frame.</summary>
    public static void Back()
    {
        Input.PressKey(KeyCode.Escape);
        Engine.RunFrame();
        Input.ReleaseKey(KeyCode.Escape.ToString());
    }

    /// <summary>What the screen shows: the scene, the balances, and the texts of the active objects.</summary>
    public static string Describe()
    {
        var text = new StringBuilder();
        text.AppendLine("Scene: " + Scene);
        text.AppendLine("Coins: " + PlayerPrefs.GetInt("CoinHolder") + "  Tokens: " + PlayerPrefs.GetInt("TokenHolder"));
        foreach (var shown in Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.text != ""))
            text.AppendLine("  " + shown.name + ": " + shown.text);
        return text.ToString();
    }
}
