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
        ["Level 10000"] = s => RunSet(s, "SEM", "SEM", new Pools { xoins = 11, newMap1 = 8, powerUps = 5, powerUpTags = missionPowerUps }),
        ["Level 10001"] = s => RunSet(s, "VCM", "VCM", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = missionPowerUps }),
        ["Level 10002"] = s => RunSet(s, "TTM", "TTM", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = missionPowerUps }),
        ["Level 10003"] = s => RunSet(s, "SGM", "SGM", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = missionPowerUps }),
        ["Level 21"] = Level21Set, ["Level 24"] = Level21Set, ["Level 31"] = Level21Set, ["Level 34"] = Level21Set, ["Level 37"] = Level21Set,
        ["Level 22"] = Level22Set, ["Level 23"] = Level22Set, ["Level 33"] = Level22Set, ["Level 35"] = Level22Set,
        ["Level 25"] = Level25Set, ["Level 26"] = Level25Set, ["Level 38"] = Level25Set, ["Level 39"] = Level25Set,
        ["Level 27"] = Level27Set, ["Level 36"] = Level27Set,
        ["Level 28"] = Level28Set, ["Level 29"] = Level28Set,
        ["Level 32"] = s => RunSet(s, "Level32", "two32", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = levelPowerUps }),
        // ---- end of mission scenes ----

        // ---- run levels 1 to 9 and 123 to 126 ----
        ["Level 1"] = s => RunLevel(s, typeof(Level1PlayerController), typeof(onePlatformGen), typeof(Level1NoPrefabXoins),
            typeof(Level1NoPrefabPowerUp), new Pools { xoins = 11, newMap1 = 5 }, typeof(Level1LevelManager), typeof(oneScoreManager),
            typeof(Level1PowerUpManager), typeof(Level1PauseMenu), typeof(Level1RPB), typeof(Level1RadialPUImage), typeof(Level1Obj)),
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

    /// <summary>How many poolers of each kind a level's generator holds (its highest selector index + 1).</summary>
    public sealed class Pools
    {
        public int xoins, newMap1, right, powerUps, x2Coins;
        /// <summary>The power-ups' tags in the order of the generator's selector (powerUpTags unless given).</summary>
        public string[] powerUpTags;
    }

    /// <summary>The tags of the power-ups, one per power-up pooler in turn.</summary>
    static readonly string[] powerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Golden Shield", "Power Up Heavens Coins" };
    /// <summary>The mission generators' order: x2 for the double-coin levels, the spinner and heavens coins for theirs, the
    /// shield 3, or 4 once a golden shield is bought.</summary>
    static readonly string[] missionPowerUps = { "Power Up Coin x2", "Power Up Coin Spinner", "Power Up Heavens Coins", "Power Up Normal Shield", "Power Up Golden Shield" };
    /// <summary>The order of Levels 25 to 32's generators: they draw from 0 to 3, or from 0, 2, 3 and 4 once a golden shield
    /// is bought (Level 22's draws from 0 to 2, or 0, 2 and 3: the first four of powerUpTags).</summary>
    static readonly string[] levelPowerUps = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Heavens Coins", "Power Up Golden Shield" };

    /// <summary>A run level whose classes share their names: the set's player, level and power-up managers, pause menu, coins,
    /// power-ups, RPB and RadialPUImage (e.g. "Level21"), with the prefix of its generator and score manager (e.g. "two21").</summary>
    public static void RunSet(SceneBuilder s, string set, string gen, Pools pools)
    {
        Type Script(string name) { return typeof(CoinPooling).Assembly.GetType(name, true); }
        RunLevel(s, Script(set + "PlayerController"), Script(gen + "PlatformGen"), Script(set + "NoPrefabXoins"), Script(set + "NoPrefabPowerUp"),
            pools, Script(set + "LevelManager"), Script(gen + "ScoreManager"), Script(set + "PowerUpManager"), Script(set + "PauseMenu"),
            Script(set + "RPB"), Script(set + "RadialPUImage"));
    }

    // The per-level sets of Levels 21 to 39: each set's scripts tell its scenes apart by the scene's name.
    static void Level21Set(SceneBuilder s) { RunSet(s, "Level21", "two21", new Pools { xoins = 10, right = 12 }); }
    static void Level22Set(SceneBuilder s) { RunSet(s, "Level22", "two22", new Pools { xoins = 10, right = 12, powerUps = 4 }); }
    static void Level25Set(SceneBuilder s) { RunSet(s, "Level25", "two25", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = levelPowerUps }); }
    static void Level27Set(SceneBuilder s) { RunSet(s, "Level27", "two27", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = levelPowerUps }); }
    static void Level28Set(SceneBuilder s) { RunSet(s, "Level28", "two28", new Pools { xoins = 10, right = 12, powerUps = 5, powerUpTags = levelPowerUps }); }

    /// <summary>A run level: the player ("Player", a falling body with a collider) flown by touches; the camera
    /// following it with the generation point below; the generator at the top with its pools; and the level's
    /// other classes, each on its own object. Buildings stand 2.5 to the side of the generator's line, so a player
    /// falling straight down meets only the coins, which hang on that line. The generator, the score manager and
    /// the level manager share the objective's slider; the generator shows the objective for its first 2 seconds; the
    /// player's gravity ramps up over 60 seconds ("duration": it divides by it).</summary>
    public static void RunLevel(SceneBuilder s, Type player, Type generator, Type coin, Type powerUp, Pools pools, params Type[] others)
    {
        var body = s.Add(player, "Player", typeof(Rigidbody2D), typeof(BoxCollider2D));
        body.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        body.GetComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        SceneBuilder.Set(body, "flySpeed", 5f);
        SceneBuilder.Set(body, "duration", 60f);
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
        SceneBuilder.Set(gen, "objCountDown", 2f);
        var objective = SceneBuilder.Placeholder("Objective").AddComponent<Slider>();
        SceneBuilder.Set(gen, "slider", objective);
        for (int i = 0; i < pools.xoins; i++) s.Add<XoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.x2Coins; i++) s.Add<X2CoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.newMap1; i++) s.Add<NewMap1Pooling>(setup: p => Pool(p, Building(s)));
        for (int i = 0; i < pools.right; i++) s.Add<RightPooling>(setup: p => Pool(p, Building(s)));
        for (int i = 0; i < pools.powerUps; i++)
        {
            var tags = pools.powerUpTags ?? powerUpTags;
            string tag = tags[i % tags.Length];
            s.Add<PowerUpPooling>(setup: p => Pool(p, s.Prefab(tag, tag, powerUp, typeof(CircleCollider2D))));
        }
        foreach (var type in others)
        {
            var script = s.Add(type, null, typeof(Image));
            SceneBuilder.Set(script, "adRevive", true);
            SceneBuilder.Set(script, "waitToRespawn", 1f);
            SceneBuilder.Set(script, "pointsPerSecond", 10f);
            SceneBuilder.Set(script, "slider", objective);
        }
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
