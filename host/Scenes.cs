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
        // The coin-spinner power-up sends a run to "Moon", the heavens-coins one to "Unicorn"; "Level 14" (Level 3's
        // scripts, whose Unicorn shows the tilt tutorial) sends a run to both and reads their coins back.
        ["Level 14"] = s => RunLevel(s, typeof(Level3PlayerController), typeof(threePlatformGen), typeof(Level3NoPrefabXoins),
            typeof(Level3NoPrefabPowerUp), new Pools { xoins = 11, newMap1 = 8, powerUps = 5 }, typeof(Level3LevelManager),
            typeof(threeScoreManager), typeof(Level3PowerUpManager), typeof(Level3PauseMenu), typeof(Level3RPB), typeof(Level3RadialPUImage)),
        // Coins burst from the generator 3 above the player: straight down onto it, and left and aside past it.
        ["Moon"] = s =>
        {
            BonusPlayer(s, typeof(MoonPlayerController));
            s.Add<MoonScoreManager>();
            s.Add<moonPauseMenu>();
            s.Add<MoonCoinGenerator>().transform.position = new Vector3(0f, 3f, 0f);
            var ways = new[] { typeof(BottomCoinDestroyer), typeof(LeftCoinDestroyer), typeof(DownLeftCoinDestroyer), typeof(DownRightCoinDestroyer) };
            for (int i = 0; i < 8; i++)
            {
                var coin = s.Prefab("Moon Coin", null, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(MoonCoins), ways[i % ways.Length]);
                coin.GetComponent<CircleCollider2D>().isTrigger = true;
                coin.GetComponent<MoonCoins>().valueOfCoins = 1;
                s.Add<MoonCoinPooling>(setup: p => { p.pooledMoonCoin = coin; p.pooledAmt = 3; });
            }
        },
        // Rows of coins appear across the player's height; tilting sweeps the player along them.
        ["Unicorn"] = s =>
        {
            var player = BonusPlayer(s, typeof(UniPlayerController));
            s.Add<UniCameraController>(setup: c => c.target = player.gameObject);
            s.Add<UnicornScoreManager>();
            s.Add<unicornPauseMenu>();
            s.Add<unicornRPB>();
            s.Add<unicornRadialPUImage>(null, null, typeof(Image));
            s.Add<UniPlatformGenerator>(setup: g => g.generator = true).transform.position = new Vector3(0f, 10f, 0f);
            s.Add<CoinPooling>(setup: p =>
            {
                p.pooledCoin = s.Prefab("Unicorn Coins");
                for (int x = -2; x <= 2; x++)
                {
                    var coin = s.Child(p.pooledCoin, "Unicorn Coin", null, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(UnicornCoins));
                    coin.transform.localPosition = new Vector3(x * 1.5f, 0f, 0f);
                    coin.GetComponent<CircleCollider2D>().isTrigger = true;
                    coin.GetComponent<UnicornCoins>().valueOfCoins = 1;
                }
                p.pooledAmt = 3;
            });
        },
        // ---- end of bonus worlds ----

        // ---- Level 4 and Level 15 ----
        ["Level 4"] = FourLevel,
        ["Level 15"] = FourLevel,
        // ---- end of Level 4 ----

        // ---- boss levels 10 to 60 ----
        // ---- end of boss levels ----

        // ---- Levels 70 and 80 ----
        // ---- end of Levels 70 and 80 ----

        // ---- mission scenes 10000 to 10003 and Levels 21 to 39 ----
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
        table.TryGetValue(name, out var build);
        Build(build);
    }

    /// <summary>Makes the scene that the given code lays out (none: an empty scene) and fills its fields.</summary>
    public static void Build(Action<SceneBuilder> build)
    {
        var builder = new SceneBuilder();
        build?.Invoke(builder);
        builder.FillFields();
    }

    /// <summary>How many poolers of each kind a level's generator holds (its highest selector index + 1).</summary>
    public sealed class Pools
    {
        public int xoins, newMap1, right, powerUps, x2Coins;
    }

    /// <summary>The tags of the power-ups, one per power-up pooler in turn.</summary>
    static readonly string[] powerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Golden Shield", "Power Up Heavens Coins" };

    /// <summary>A run level: the player ("Player", a falling body with a collider) flown by touches; the camera
    /// following it with the generation point below; the generator at the top with its pools; and the level's
    /// other classes, each on its own object. Buildings stand 2.5 to the side of the generator's line, so a player
    /// falling straight down meets only the coins, which hang on that line.</summary>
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
            string tag = powerUpTags[i % powerUpTags.Length];
            s.Add<PowerUpPooling>(setup: p => Pool(p, s.Prefab(tag, tag, powerUp, typeof(CircleCollider2D))));
        }
        foreach (var type in others)
        {
            var script = s.Add(type, null, typeof(Image));
            SceneBuilder.Set(script, "adRevive", true);
            SceneBuilder.Set(script, "waitToRespawn", 1f);
            SceneBuilder.Set(script, "pointsPerSecond", 10f);
        }
    }

    /// <summary>"Level 4" and "Level 15": one set of scripts; fourPlatformGen picks up to 8 buildings (for "Level 15"),
    /// coin groups up to index 10, and power-ups from pools 1 and 2.</summary>
    static void FourLevel(SceneBuilder s)
    {
        RunLevel(s, typeof(Level4PlayerController), typeof(fourPlatformGen), typeof(Level4NoPrefabXoins),
            typeof(Level4NoPrefabPowerUp), new Pools { xoins = 11, newMap1 = 8, powerUps = 3 }, typeof(Level4LevelManager),
            typeof(fourScoreManager), typeof(Level4PowerUpManager), typeof(Level4RPB), typeof(Level4RadialPUImage));
    }

    /// <summary>The player of a bonus world: tagged "Player", floating (no gravity), steered by tilting.</summary>
    static Component BonusPlayer(SceneBuilder s, Type player)
    {
        var body = s.Add(player, "Player", typeof(Rigidbody2D), typeof(BoxCollider2D));
        body.GetComponent<Rigidbody2D>().gravityScale = 0f;
        body.GetComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        SceneBuilder.Set(body, "flySpeed", 5f);
        return body;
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
