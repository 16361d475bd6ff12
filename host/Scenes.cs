// The scenes that the scripts load, each with the project classes it holds and only the inspector values
// that a job needs (see ../shared/DESIGN.md). A scene not listed here loads empty.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    static readonly Dictionary<string, Action<SceneBuilder>> table = new Dictionary<string, Action<SceneBuilder>>
    {
        ["Main Menu 2"] = s =>
        {
            s.Add<SceneLoader>();
            s.Add<GooglePlayServices>();
            s.Add<MusicManager>();
            s.Add<EyeBlink>();
            s.Add<SoundManager>();
            s.Add<frameRate>();
            s.Add<LoadingScreenManager>();
        },
    };

    public static bool Has(string name) { return table.ContainsKey(name); }

    /// <summary>The engine's scene-load callback: makes the named scene's objects and fills their fields.</summary>
    public static void Build(string name)
    {
        var builder = new SceneBuilder();
        if (table.TryGetValue(name, out var build)) build(builder);
        builder.FillFields();
    }
}
