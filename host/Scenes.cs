// The scenes that the scripts load, each with the project classes it holds and only the inspector values
// that a job needs (see ../shared/DESIGN.md). A scene not listed here loads empty.
// As in Unity, a Slider clamps its value to [minValue, maxValue]: a scene sets maxValue where a script reads
// a slider above 1 and does not set it itself.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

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
        ["Character Selection 1"] = s =>
        {
            s.Add<CharSelection>();
            s.Add<ScrollSnapRect>(setup: pager =>
            {
                pager.content = SceneBuilder.Placeholder("Characters").transform;
                foreach (var page in new[] { "ORIGINALS", "City", "Sunny", "Coinny", "Energy", "Toy", "Singapore", "King" })
                    SceneBuilder.Placeholder(page, pager.content);
            });
        },
        // ---- menus: Settings, Mission 1, level selection, Spinning Wheel, Game Over, Success Game Over ----
        // ---- end of menus ----

        // ---- store ----
        // ---- end of store ----

        // ---- endless ----
        // ---- end of endless ----

        // ---- bonus worlds and the generic level set ----
        // ---- end of bonus worlds ----

        // ---- Level 4 and Level 15 ----
        // ---- end of Level 4 ----

        // ---- boss levels 10 to 60 ----
        // ---- end of boss levels ----

        // ---- Levels 70 and 80 ----
        // ---- end of Levels 70 and 80 ----

        // ---- mission scenes 10000 to 10003 and Levels 21 to 39 ----
        // ---- end of mission scenes ----

        // ---- run levels 1 to 9 and 123 to 126 ----
        ["Level 1"] = s =>
        {
            RunLevel(s, "Level1", "one", new Pools { xoins = 11, newMap1 = 5 });
            s.Find<oneScoreManager>().slider.maxValue = 300;
        },
        ["Level 2"] = s => RunLevel(s, "Level2", "two", new Pools { xoins = 11, newMap1 = 8, powerUps = 1 }),
        ["Level 12"] = s => table["Level 2"](s),
        // Level 3's objective is the coin spinner of pool 1, Levels 14's and 19's the heavens coins of pool 2.
        ["Level 3"] = s => RunLevel(s, "Level3", "three", new Pools { xoins = 11, newMap1 = 8, powerUps = 3,
            tags = new[] { "Power Up Coin x2", "Power Up Coin Spinner", "Power Up Heavens Coins" } }),
        ["Level 14"] = s => table["Level 3"](s),
        ["Level 19"] = s => table["Level 3"](s),
        ["Level 5"] = s => RunLevel(s, "Level5", "five", new Pools { xoins = 11, newMap1 = 8, powerUps = 3 }),
        ["Level 16"] = s => table["Level 5"](s),
        // Level 6 draws pool 2 once the golden shield is bought.
        ["Level 6"] = s => RunLevel(s, "Level6", "six", new Pools { xoins = 11, newMap1 = 8, powerUps = 3,
            tags = new[] { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Golden Shield" } }),
        ["Level 13"] = s => table["Level 6"](s),
        ["Level 7"] = s => RunLevel(s, "Level7", "seven", new Pools { xoins = 11, newMap1 = 8, powerUps = 4 }),
        ["Level 17"] = s => table["Level 7"](s),
        ["Level 8"] = s => RunLevel(s, "Level8", "eight", new Pools { xoins = 11, newMap1 = 8, powerUps = 4 }),
        ["Level 11"] = s => table["Level 8"](s),
        ["Level 18"] = s => table["Level 8"](s),
        ["Level 9"] = s =>
        {
            RunLevel(s, "Level9", "nine", new Pools { xoins = 11, newMap1 = 5, powerUps = 4 });
            s.Find<nineScoreManager>().slider.maxValue = 900;
        },
        ["Level 123"] = s => RunLevel(s, "Level123", "endless123", new Pools { right = 12, powerUps = 4, tags = arcadePowerUpTags }),
        ["Level 124"] = s => table["Level 123"](s),
        ["Level 125"] = s => table["Level 123"](s),
        ["Level 126"] = s => table["Level 123"](s),
        // ---- end of run levels ----
    };

    public static bool Has(string name) { return table.ContainsKey(name); }

    /// <summary>The engine's scene-load callback: makes the named scene's objects and fills their fields.</summary>
    public static void Build(string name)
    {
        var builder = new SceneBuilder();
        if (table.TryGetValue(name, out var build)) build(builder);
        builder.FillFields();
    }

    /// <summary>How many poolers of each kind a level's generator holds (its highest selector index + 1), and the
    /// tags of its power-ups, one per power-up pooler in turn.</summary>
    public sealed class Pools
    {
        public int xoins, newMap1, right, powerUps, x2Coins;
        public string[] tags = powerUpTags;
    }

    /// <summary>The tags of the power-ups, one per power-up pooler in turn.</summary>
    static readonly string[] powerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Golden Shield", "Power Up Heavens Coins" };
    static readonly string[] arcadePowerUpTags = { "Power Up Score x2", "Power Up LR Flip", "Power Up Speed Up", "Power Up Ship" };

    /// <summary>A run level: the player ("Player", a falling body with a collider) flown by touches; the camera
    /// following it with the generation point below; the generator at the top with its pools; and the level's
    /// other classes, each on its own object, sharing the one objective slider. Buildings stand 2.5 to the side of the
    /// generator's line, so a player falling straight down meets only the coins and power-ups, which hang on that line.</summary>
    public static void RunLevel(SceneBuilder s, Type player, Type generator, Type coin, Type powerUp, Pools pools, params Type[] others)
    {
        var body = s.Add(player, "Player", typeof(Rigidbody2D), typeof(BoxCollider2D));
        body.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        body.GetComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        SceneBuilder.Set(body, "flySpeed", 5f);
        var camera = s.Add<CameraFollow>(setup: c =>
        {
            c.target = body.gameObject;
            c.followBelow = -2f;
        });
        var generationPoint = SceneBuilder.Placeholder("rightGenerationPoint", camera.transform);
        generationPoint.transform.localPosition = new Vector3(0f, -12f, 0f);
        SceneBuilder.Placeholder("effect", camera.transform);
        SceneBuilder.Placeholder("goldenEffect", camera.transform);
        var building = Building(s);
        var gen = s.Add(generator);
        SceneBuilder.Set(gen, "theRightPlatform", building);
        SceneBuilder.Set(gen, "rightGenerationPoint", generationPoint.transform);
        SceneBuilder.Set(gen, "rightDistanceBetwixt", 3f);
        for (int i = 0; i < pools.xoins; i++) s.Add<XoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.x2Coins; i++) s.Add<X2CoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.newMap1; i++) s.Add<NewMap1Pooling>(setup: p => Pool(p, Building(s)));
        for (int i = 0; i < pools.right; i++) s.Add<RightPooling>(setup: p => Pool(p, Building(s)));
        for (int i = 0; i < pools.powerUps; i++)
        {
            string tag = pools.tags[i % pools.tags.Length];
            s.Add<PowerUpPooling>(setup: p => Pool(p, s.Prefab(tag, tag, powerUp, typeof(CircleCollider2D))));
        }
        var slider = SceneBuilder.Placeholder("slider").AddComponent<Slider>();
        SceneBuilder.Set(gen, "slider", slider);
        foreach (var type in others)
        {
            var script = s.Add(type, null, typeof(Image));
            SceneBuilder.Set(script, "slider", slider);
            SceneBuilder.Set(script, "adRevive", true);
            SceneBuilder.Set(script, "waitToRespawn", 1f);
            SceneBuilder.Set(script, "pointsPerSecond", 10f);
        }
    }

    /// <summary>A run level of a level set, its classes named as the sets name them: the set's PlayerController,
    /// NoPrefabXoins (none in the arcade), NoPrefabPowerUp, LevelManager, PowerUpManager, PauseMenu, RPB and RadialPUImage,
    /// and the generator set's PlatformGen and ScoreManager ("Level2" and "two" for Level 2).</summary>
    public static void RunLevel(SceneBuilder s, string set, string generatorSet, Pools pools)
    {
        Type Named(string name) { return typeof(CoinPooling).Assembly.GetType(name); }
        RunLevel(s, Named(set + "PlayerController"), Named(generatorSet + "PlatformGen"), Named(set + "NoPrefabXoins"),
            Named(set + "NoPrefabPowerUp"), pools, Named(set + "LevelManager"), Named(generatorSet + "ScoreManager"),
            Named(set + "PowerUpManager"), Named(set + "PauseMenu"), Named(set + "RPB"), Named(set + "RadialPUImage"));
    }

    static void Pool(CoinPooling pool, GameObject prefab)
    {
        pool.pooledCoin = prefab;
        pool.pooledAmt = 3;
        foreach (var collider in prefab.GetComponentsInChildren<Collider2D>(true)) collider.isTrigger = true;
    }

    /// <summary>A building: a deadly block ("KILL") beside the generator's line; the generator reads its height.</summary>
    static GameObject Building(SceneBuilder s)
    {
        var root = s.Prefab("Building", null, typeof(BoxCollider2D));
        root.GetComponent<BoxCollider2D>().enabled = false;
        var wall = s.Child(root, "Wall", "KILL", typeof(BoxCollider2D));
        wall.transform.localPosition = new Vector3(2.5f, 0f, 0f);
        wall.GetComponent<BoxCollider2D>().size = new Vector2(2f, 1f);
        return root;
    }

    /// <summary>A coin group ("Xoinny"): child 0 the blue coins (worth 1), child 1 the red ones (worth 2), on the line.</summary>
    static GameObject CoinGroup(SceneBuilder s, Type coin)
    {
        var group = s.Prefab("Xoins", "Xoinny");
        for (int side = 0; side < 2; side++)
        {
            var row = s.Child(group, side == 0 ? "Blue" : "Red");
            for (int i = 0; i < 3; i++)
            {
                var piece = s.Child(row, "Coin", null, coin, typeof(CircleCollider2D));
                piece.transform.localPosition = new Vector3(0f, -i, 0f);
                SceneBuilder.Set(piece.GetComponent(coin), "coinValue", side + 1);
            }
        }
        return group;
    }
}
