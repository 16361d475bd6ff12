// The scenes that the scripts load, each with the project classes it holds and only the inspector values
// that a job needs (see ../shared/DESIGN.md). A scene not listed here loads empty. No script loads "Mission",
// "Generic Level", "Level 2" to "Level 9", the non-boss Levels 11 to 39 or "Level 123" to "Level 126" by those
// names: they start by name.
// As in Unity, a Slider clamps its value to [minValue, maxValue]: a scene sets maxValue where a script reads
// a slider above 1 and does not set it itself.
using System;
using System.Collections.Generic;
using System.Linq;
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
        // The older map (MissionManager) loads "Character Selection", the later ones "Character Selection 1".
        ["Character Selection 1"] = CharacterSelection,
        ["Character Selection"] = CharacterSelection,
        // ---- menus: Settings, Mission 1, level selection, Spinning Wheel, Game Over, Success Game Over ----
        ["Settings"] = s =>
        {
            s.Add<SettingsManager>();
            s.Add<SoundManager>();
            s.Add<MusicManager>();
        },
        ["Mission 1"] = s => s.Add<MissionManager1>(),
        // The older map: no script loads it any more ("Mission 1" took its place); it starts by name.
        ["Mission"] = s => s.Add<MissionManager>(),
        ["SELevelSelection"] = s => s.Add<SELevelSelectionManager>(setup: m => LevelBases(m, 1)),
        ["SGLevelSelection"] = s => s.Add<SGLevelSelectionManager>(setup: m => LevelBases(m, 61)),
        // The wheel with a peg between each two of its eight prizes ("noOfRotation"), and the trigger fixed above it,
        // which counts the pegs that pass it.
        ["Spinning Wheel"] = s =>
        {
            var wheel = SceneBuilder.Placeholder("SpinnyBoi");
            for (int i = 0; i < 8; i++)
            {
                var peg = s.Child(wheel, "Peg", "noOfRotation", typeof(BoxCollider2D));
                // Rotating (0, 2, 0) by i × 45° + 22.5° puts the eight pegs on a circle of radius
                // 2, each offset 22.5° so it sits between two prizes: i = 0 gives about (-0.77,
                // 1.85).
                peg.transform.localPosition = Quaternion.Euler(0f, 0f, i * 45f + 22.5f) * new Vector3(0f, 2f, 0f);
                peg.GetComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
            }
            var trigger = s.Add<Trigger>(null, null, typeof(Rigidbody2D), typeof(BoxCollider2D));
            // At the pegs' radius at angle 0 for a wheel at the origin, midway between the pegs at
            // -22.5° and 22.5°, so a peg must turn past it to be counted.
            trigger.transform.position = new Vector3(0f, 2f, 0f);
            // The pegs have no Rigidbody2D, and a trigger contact needs one on at least one side.
            // Gravity is zeroed so this body does not fall away from the wheel.
            trigger.GetComponent<Rigidbody2D>().gravityScale = 0f;
            trigger.GetComponent<BoxCollider2D>().isTrigger = true;
            s.Add<SpinWheelManager>(setup: m => m.SpinnyBoi = wheel);
        },
        ["Game Over"] = s => s.Add<GOButtonManager>(),
        ["Success Game Over"] = s => s.Add<SuccessManager>(),
        // ---- end of menus ----

        // ---- store ----
        ["Store"] = s =>
        {
            var notEnough = s.Add<NotEnoughCoinManager>().gameObject;
            // Made and hidden before the scripts that take it, so the store, BACK and each upgrade
            // get the same inactive panel.
            notEnough.SetActive(false);
            s.Add<StoreManager>(setup: store => store.NotEnoughCoins = notEnough);
            s.Add<PurchaseManager>();
            s.Add<TabbyBoi>(null, null, typeof(Image));
            s.Add<BACK>(setup: back => back.NOTENOUGH = notEnough);
            // All five upgrade managers share the one panel through their "NotEnoughCoin" field.
            foreach (var upgrade in new[] { typeof(CoinSpinnerManager), typeof(DoubleCoinManager), typeof(BlueShieldManager), typeof(SwordATKManager), typeof(HeavensCoinsManager) })
                SceneBuilder.Set(s.Add(upgrade), "NotEnoughCoin", notEnough);
        },
        // ---- end of store ----

        // ---- endless ----
        ["Endless"] = s => s.Add<EndlessManager>(setup: menu =>
        {
            menu.LoadingScreen = SceneBuilder.Placeholder("LoadingScreen");
            menu.LoadingScreen.SetActive(false); // shown only once a world is picked
        }),
        ["Level 9999"] = s => RunLevel(s, typeof(Level9999PlayerController), typeof(endless9999PlatformGen), typeof(Level9999NoPrefabXoins),
            typeof(Level9999NoPrefabPowerUp), new Pools { xoins = 11, newMap1 = 8, powerUps = 5 }, typeof(Level9999LevelManager),
            typeof(endless9999ScoreManager), typeof(Level9999PowerUpManager), typeof(Level9999PauseMenu), typeof(Level9999RPB), typeof(Level9999RadialPUImage)),
        ["Level 9998"] = s => RunLevel(s, typeof(Level9998PlayerController), typeof(endless9998PlatformGen), typeof(Level9998NoPrefabXoins),
            typeof(Level9998NoPrefabPowerUp), new Pools { xoins = 10, right = 12, powerUps = 5 }, typeof(Level9998LevelManager),
            typeof(endless9998ScoreManager), typeof(Level9998PowerUpManager), typeof(Level9998PauseMenu), typeof(Level9998RPB), typeof(Level9998RadialPUImage)),
        ["Level 9997"] = s => RunLevel(s, typeof(Level9997PlayerController), typeof(endless9997PlatformGen), typeof(Level9997NoPrefabXoins),
            typeof(Level9997NoPrefabPowerUp), new Pools { xoins = 10, right = 12, powerUps = 5 }, typeof(Level9997LevelManager),
            typeof(endless9997ScoreManager), typeof(Level9997PowerUpManager), typeof(Level9997PauseMenu), typeof(Level9997RPB), typeof(Level9997RadialPUImage)),
        ["Level 9996"] = s => RunLevel(s, typeof(Level9996PlayerController), typeof(endless9996PlatformGen), typeof(Level9996NoPrefabXoins),
            typeof(Level9996NoPrefabPowerUp), new Pools { xoins = 10, right = 12, powerUps = 5 }, typeof(Level9996LevelManager),
            typeof(endless9996ScoreManager), typeof(Level9996PowerUpManager), typeof(Level9996PauseMenu), typeof(Level9996RPB), typeof(Level9996RadialPUImage)),
        // ---- end of endless ----

        // ---- bonus worlds and the generic level set ----
        // The coin-spinner power-up sends a run to "Moon", the heavens-coins one to "Unicorn"; "Level 14" (Level 3's
        // scripts, whose Unicorn shows the tilt tutorial) sends a run to both and reads their coins back.
        // Coins burst from the generator 3 above the player: straight down onto it, and left and aside past it.
        ["Moon"] = s =>
        {
            Player(s, typeof(MoonPlayerController), 0f);
            s.Add<MoonScoreManager>();
            s.Add<moonPauseMenu>();
            s.Add<MoonCoinGenerator>().transform.position = new Vector3(0f, 3f, 0f);
            var ways = new[] { typeof(BottomCoinDestroyer), typeof(LeftCoinDestroyer), typeof(DownLeftCoinDestroyer), typeof(DownRightCoinDestroyer) };
            for (int i = 0; i < 8; i++)
            {
                // The destroyers cycle by i % 4: coins 0 and 4 go down, 1 and 5 go left, 2 and 6
                // down-left, 3 and 7 down-right.
                var coin = s.Prefab("Moon Coin", null, typeof(SpriteRenderer), typeof(CircleCollider2D), typeof(MoonCoins), ways[i % ways.Length]);
                coin.GetComponent<CircleCollider2D>().isTrigger = true;
                coin.GetComponent<MoonCoins>().valueOfCoins = 1;
                // One pooler per coin: eight poolers of 3, 24 coins in all, with each direction of
                // travel held by two poolers.
                s.Add<MoonCoinPooling>(setup: p => { p.pooledMoonCoin = coin; p.pooledAmt = 3; });
            }
        },
        // Rows of coins appear across the player's height; tilting sweeps the player along them.
        ["Unicorn"] = s =>
        {
            var player = Player(s, typeof(UniPlayerController), 0f);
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
                    // Five coins 1.5 apart, from -3 to 3, centred on the row's origin.
                    coin.transform.localPosition = new Vector3(x * 1.5f, 0f, 0f);
                    coin.GetComponent<CircleCollider2D>().isTrigger = true;
                    coin.GetComponent<UnicornCoins>().valueOfCoins = 1;
                }
                p.pooledAmt = 3;
            });
        },
        // The generic level set: no script loads it by name; it starts by name.
        ["Generic Level"] = s => RunLevel(s, typeof(PlayerController), typeof(MainPlatformGen), typeof(Coins), null,
            new Pools { right = 4, xoins = 4 }, typeof(LevelManager), typeof(ScoreManager), typeof(PowerUpManager)),
        // ---- end of bonus worlds ----

        // ---- Level 4 and Level 15 ----
        ["Level 4"] = FourLevel,
        ["Level 15"] = FourLevel,
        // ---- end of Level 4 ----

        // ---- boss levels 10 to 60 ----
        ["Level 10"] = s => RunLevel(s, "Level10", "ten", new Pools { xoins = 10, newMap1 = 4, powerUps = 6, fight = new Fight {
                boss = typeof(Level10BossMovement), noArrowBoss = typeof(NoArrowBossMovement), hp = 300,
                attackPool = typeof(CoinsATKPooling), attackCoin = new[] { typeof(Level10ATKXoins), typeof(CoinsATKDestroyer) } } },
            typeof(PlayerATKGen), typeof(RageManager)),
        ["Level 20"] = s => RunLevel(s, "Level20", "twenty", new Pools { xoins = 10, newMap1 = 4, powerUps = 6, fight = new Fight {
                boss = typeof(Level20BossMovement), noArrowBoss = typeof(Level20NoArrowBossMovement), hp = 300,
                attackPool = typeof(Level20CoinsATKPooling), attackCoin = new[] { typeof(Level20ATKXoins), typeof(Level20CoinsATKDestroyer) } } },
            typeof(Level20PlayerATKGen), typeof(RageManager20)),
        ["Level 30"] = s => RunLevel(s, "Level30", "thirty", new Pools { xoins = 10, right = 6, powerUps = 6, fight = new Fight {
                boss = typeof(Level30BossMovement), noArrowBoss = typeof(Level30NoArrowBossMovement), hp = 500,
                attackPool = typeof(Level30CoinsATKPooling), attackCoin = new[] { typeof(Level30ATKXoins), typeof(Level30CoinsATKDestroyer) },
                bulletPool = typeof(Level30BulletPooling), bullet = new[] { typeof(Level30Bullets), typeof(Level30BulletsDestroyer) } } },
            typeof(Level30PlayerATKGen), typeof(RageManager30)),
        ["Level 40"] = s => RunLevel(s, "Level40", "fourty", new Pools { xoins = 10, right = 6, powerUps = 6, fight = new Fight {
                boss = typeof(Level40BossMovement), noArrowBoss = typeof(Level40NoArrowBossMovement), hp = 600,
                attackPool = typeof(Level40CoinsATKPooling), attackCoin = new[] { typeof(Level40ATKXoins), typeof(Level40CoinsATKDestroyer) },
                bulletPool = typeof(Level40BulletPooling), bullet = new[] { typeof(Level40Bullets), typeof(Level40BulletsDestroyer) } } },
            typeof(Level40PlayerATKGen), typeof(RageManager40)),
        ["Level 50"] = Level50,
        ["Level 60"] = Level50,
        // ---- end of boss levels ----

        // ---- Levels 70 and 80 ----
        ["Level 70"] = Level70,
        ["Level 80"] = Level70,
        // ---- end of Levels 70 and 80 ----

        // ---- mission scenes 10000 to 10003 and Levels 21 to 39 ----
        ["Level 10000"] = s => RunLevel(s, "SEM", "SEM", new Pools { xoins = 11, newMap1 = 8, powerUps = 5, tags = missionPowerUps }),
        ["Level 10001"] = s => RunLevel(s, "VCM", "VCM", new Pools { xoins = 10, right = 12, powerUps = 5, tags = missionPowerUps }),
        ["Level 10002"] = s => RunLevel(s, "TTM", "TTM", new Pools { xoins = 10, right = 12, powerUps = 5, tags = missionPowerUps }),
        ["Level 10003"] = s => RunLevel(s, "SGM", "SGM", new Pools { xoins = 10, right = 12, powerUps = 5, tags = missionPowerUps }),
        ["Level 21"] = Level21Set, ["Level 24"] = Level21Set, ["Level 31"] = Level21Set, ["Level 34"] = Level21Set, ["Level 37"] = Level21Set,
        ["Level 22"] = Level22Set, ["Level 23"] = Level22Set, ["Level 33"] = Level22Set, ["Level 35"] = Level22Set,
        ["Level 25"] = Level25Set, ["Level 26"] = Level25Set, ["Level 38"] = Level25Set, ["Level 39"] = Level25Set,
        ["Level 27"] = Level27Set, ["Level 36"] = Level27Set,
        ["Level 28"] = Level28Set, ["Level 29"] = Level28Set,
        ["Level 32"] = s => RunLevel(s, "Level32", "two32", new Pools { xoins = 10, right = 12, powerUps = 5, tags = levelPowerUps }),
        // ---- end of mission scenes ----

        // ---- run levels 1 to 9 and 123 to 126 ----
        ["Level 1"] = s =>
        {
            RunLevel(s, "Level1", "one", new Pools { xoins = 11, newMap1 = 5 });
            // Raised after RunLevel, which gives this manager the shared objective slider.
            // Otherwise an objective above 1 would clamp at 1.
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
            tags = shieldPowerUpTags }),
        ["Level 13"] = s => table["Level 6"](s),
        ["Level 7"] = s => RunLevel(s, "Level7", "seven", new Pools { xoins = 11, newMap1 = 8, powerUps = 4 }),
        ["Level 17"] = s => table["Level 7"](s),
        ["Level 8"] = s => RunLevel(s, "Level8", "eight", new Pools { xoins = 11, newMap1 = 8, powerUps = 4 }),
        ["Level 11"] = s => table["Level 8"](s),
        ["Level 18"] = s => table["Level 8"](s),
        ["Level 9"] = s =>
        {
            RunLevel(s, "Level9", "nine", new Pools { xoins = 11, newMap1 = 5, powerUps = 4 });
            // As in Level 1: without the raised maximum the objective would clamp at 1.
            s.Find<nineScoreManager>().slider.maxValue = 900;
        },
        ["Level 123"] = s => RunLevel(s, "Level123", "endless123", new Pools { right = 12, powerUps = 4, tags = arcadePowerUpTags }),
        ["Level 124"] = s => table["Level 123"](s),
        ["Level 125"] = s => table["Level 123"](s),
        ["Level 126"] = s => table["Level 123"](s),
        // ---- end of run levels ----
    };

    /// <summary>Levels 50 and 60: one set of scripts, the boss's health and speed set by the scene's name.</summary>
    static void Level50(SceneBuilder s)
    {
        RunLevel(s, "Level50", "fifty", new Pools { xoins = 10, right = 6, powerUps = 6, fight = new Fight {
                boss = typeof(Level50BossMovement), hp = 800,
                attackPool = typeof(Level50CoinsATKPooling), attackCoin = new[] { typeof(Level50ATKXoins), typeof(Level50CoinsATKDestroyer) } } },
            typeof(Level50PlayerATKGen), typeof(RageManager50));
    }

    /// <summary>Character selection: the pager's content holds a page per character, in the order CharSelection reads.</summary>
    static void CharacterSelection(SceneBuilder s)
    {
        s.Add<CharSelection>(setup: c => c.notEnoughTokens = SceneBuilder.Placeholder("notEnoughTokens", active: false));
        s.Add<ScrollSnapRect>(setup: pager =>
        {
            pager.content = SceneBuilder.Placeholder("Characters").transform;
            foreach (var page in new[] { "ORIGINALS", "City", "Sunny", "Coinny", "Energy", "Toy", "Singapore", "King" })
                SceneBuilder.Placeholder(page, pager.content);
        });
    }

    /// <summary>The engine's scene-load callback: makes the named scene's objects and fills their fields.</summary>
    public static void Build(string name)
    {
        // An unknown name leaves build null; the builder and FillFields still run, so the scene
        // loads empty.
        table.TryGetValue(name, out var build);
        var builder = new SceneBuilder();
        build?.Invoke(builder);
        // Runs after every object of the scene has been added by the scene's builder.
        builder.FillFields();
    }

    /// <summary>How many poolers of each kind a level's generator holds (its highest selector index + 1), and the
    /// tags of its power-ups, one per power-up pooler in the order of the generator's selector (unless given: the
    /// usual ones, or in a boss level the boss levels' ones).</summary>
    sealed class Pools
    {
        public int xoins, newMap1, right, powerUps, x2Coins;
        public string[] tags;
        /// <summary>A boss level's fight, which the generator starts when its bossAppearTiming runs out.</summary>
        public Fight fight;
    }

    /// <summary>A boss level's fight: the boss that the generator summons and its no-arrow form (none in Levels 50
    /// and 60), with the health they start with; the pooler of the player's attack coins and the scripts on its
    /// template; and, in Levels 30 and 40, the pooler of the boss's bullets and the scripts on their template.</summary>
    sealed class Fight
    {
        public Type boss, noArrowBoss, attackPool, bulletPool;
        public Type[] attackCoin, bullet;
        public int hp;
    }

    /// <summary>The tags of the power-ups, one per power-up pooler in turn.</summary>
    static readonly string[] powerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Golden Shield", "Power Up Heavens Coins" };
    /// <summary>In a boss level: before the boss the first two (the golden shield of 5 for the normal one once it is
    /// bought), after it the attack (sword) and the defence; none of them draws 4.</summary>
    static readonly string[] bossPowerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up ATK", "Power Up DEF", "Power Up Coin Spinner", "Power Up Golden Shield" };
    /// <summary>The mission generators' order: x2 for the double-coin levels, the spinner and heavens coins for theirs, the
    /// shield 3, or 4 once a golden shield is bought.</summary>
    static readonly string[] missionPowerUps = { "Power Up Coin x2", "Power Up Coin Spinner", "Power Up Heavens Coins", "Power Up Normal Shield", "Power Up Golden Shield" };
    /// <summary>Levels 4 and 6: pool 1 the normal shield, pool 2 the golden shield once it is bought.</summary>
    static readonly string[] shieldPowerUpTags = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Golden Shield" };
    /// <summary>The arcade's power-ups (Levels 123 to 126).</summary>
    static readonly string[] arcadePowerUpTags = { "Power Up Score x2", "Power Up LR Flip", "Power Up Speed Up", "Power Up Ship" };
    /// <summary>The order of Levels 25 to 32's generators: they draw from 0 to 3, or from 0, 2, 3 and 4 once a golden shield
    /// is bought (Level 22's draws from 0 to 2, or 0, 2 and 3: the first four of powerUpTags).</summary>
    static readonly string[] levelPowerUps = { "Power Up Coin x2", "Power Up Normal Shield", "Power Up Coin Spinner", "Power Up Heavens Coins", "Power Up Golden Shield" };

    // The per-level sets of Levels 21 to 39: each set's scripts tell its scenes apart by the scene's name.
    static void Level21Set(SceneBuilder s) { RunLevel(s, "Level21", "two21", new Pools { xoins = 10, right = 12 }); }
    static void Level22Set(SceneBuilder s) { RunLevel(s, "Level22", "two22", new Pools { xoins = 10, right = 12, powerUps = 4 }); }
    static void Level25Set(SceneBuilder s) { RunLevel(s, "Level25", "two25", new Pools { xoins = 10, right = 12, powerUps = 5, tags = levelPowerUps }); }
    static void Level27Set(SceneBuilder s) { RunLevel(s, "Level27", "two27", new Pools { xoins = 10, right = 12, powerUps = 5, tags = levelPowerUps }); }
    static void Level28Set(SceneBuilder s) { RunLevel(s, "Level28", "two28", new Pools { xoins = 10, right = 12, powerUps = 5, tags = levelPowerUps }); }

    /// <summary>A run level of a level set, its classes named as the sets name them: the set's PlayerController,
    /// NoPrefabXoins (none in the arcade), NoPrefabPowerUp, LevelManager, PowerUpManager, PauseMenu, RPB and RadialPUImage
    /// (those the set has), and the generator set's PlatformGen and ScoreManager ("Level21" and "two21" for Level 21);
    /// then the classes given besides (a boss level's attack generator and rage).</summary>
    static void RunLevel(SceneBuilder s, string set, string generatorSet, Pools pools, params Type[] besides)
    {
        // Looks a type up by its bare name in the assembly that holds CoinPooling. A class inside
        // a namespace or in another assembly is not found and comes back null.
        Type Named(string name) { return typeof(CoinPooling).Assembly.GetType(name); }
        // Missing manager classes are dropped, so a set without a PauseMenu or RPB still builds.
        // The player, generator, coin and power-up types are passed on even when null, so a set
        // with no NoPrefabXoins needs xoins at 0, as the arcade has.
        var others = new[] { set + "LevelManager", generatorSet + "ScoreManager", set + "PowerUpManager", set + "PauseMenu", set + "RPB", set + "RadialPUImage" }
            .Select(Named).Where(type => type != null).Concat(besides).ToArray();
        RunLevel(s, Named(set + "PlayerController"), Named(generatorSet + "PlatformGen"), Named(set + "NoPrefabXoins"),
            Named(set + "NoPrefabPowerUp"), pools, others);
    }

    /// <summary>A run level: the player ("Player", a falling body with a collider) flown by touches (an endless or
    /// mission player's fall grows heavier over its `duration`, given here: it divides by it); the camera following it
    /// with the generation point below; the generator at the top with its pools, showing the objective for its first
    /// 2 seconds; and the level's other classes, each on its own object, sharing with the generator the one objective
    /// slider. Buildings stand 2.5 to the side of the generator's line, so a player falling straight down meets only
    /// the coins and power-ups, which hang on that line. A boss level adds its fight (see Fight).</summary>
    static void RunLevel(SceneBuilder s, Type player, Type generator, Type coin, Type powerUp, Pools pools, params Type[] others)
    {
        var body = Player(s, player, 0.3f);
        // The player's fall divides by duration, so it must not be zero.
        SceneBuilder.Set(body, "duration", 60f);
        var camera = s.Add<CameraFollow>(setup: c =>
        {
            c.target = body.gameObject;
            c.followBelow = -2f;
        });
        var generationPoint = SceneBuilder.Placeholder("rightGenerationPoint", camera.transform);
        // 12 below the camera. BossFight mirrors this point for the bullets, so it must be placed
        // before BossFight runs.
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
        // Each pooler gets its own coin group template, never a shared one.
        for (int i = 0; i < pools.xoins; i++) s.Add<XoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.x2Coins; i++) s.Add<X2CoinPooling>(setup: p => Pool(p, CoinGroup(s, coin)));
        for (int i = 0; i < pools.newMap1; i++) s.Add<NewMap1Pooling>(setup: p => Pool(p, Building(s)));
        for (int i = 0; i < pools.right; i++) s.Add<RightPooling>(setup: p => Pool(p, Building(s)));
        // Tags given in Pools win. Otherwise a boss level takes bossPowerUpTags and any other
        // level takes powerUpTags.
        var tags = pools.tags ?? (pools.fight == null ? powerUpTags : bossPowerUpTags);
        for (int i = 0; i < pools.powerUps; i++)
        {
            // Copied into a variable declared inside the loop so that each setup lambda captures
            // its own tag; a setup run after the loop that read i would see its final value. The
            // index wraps: six pools over five tags would give pool 5 "Power Up Coin x2" again.
            string tag = tags[i % tags.Length];
            s.Add<PowerUpPooling>(setup: p => Pool(p, s.Prefab(tag, tag, powerUp, typeof(CircleCollider2D))));
        }
        // The fight is built before the level's scripts are added, so that the returned joiner can
        // fill the generator and then each script in the loop below.
        var joinFight = pools.fight == null ? null : BossFight(s, pools.fight, body, camera.transform, generationPoint.transform);
        joinFight?.Invoke(gen);
        foreach (var type in others)
        {
            var script = s.Add(type, null, typeof(Image));
            SceneBuilder.Set(script, "adRevive", true);
            SceneBuilder.Set(script, "waitToRespawn", 1f);
            SceneBuilder.Set(script, "pointsPerSecond", 10f);
            // The same slider that the generator got, so the generator and every script show one
            // objective.
            SceneBuilder.Set(script, "slider", objective);
            joinFight?.Invoke(script);
        }
    }

    /// <summary>Levels 70 and 80: one set of scripts, the boss's health and speed set by the scene's name; the level's
    /// manager and the attack generator show one coin count.</summary>
    static void Level70(SceneBuilder s)
    {
        RunLevel(s, "Level70", "seventy", new Pools { xoins = 3, right = 4, powerUps = 4, fight = new Fight {
                boss = typeof(Level70BossMovement), hp = 1000,
                attackPool = typeof(Level70CoinsATKPooling), attackCoin = new[] { typeof(Level70ATKXoins), typeof(Level70CoinsATKDestroyer) } } },
            typeof(Level70PlayerATKGen), typeof(RageManager70));
        // The chained assignment gives both scripts the same Text component, so they show one coin
        // count.
        s.Find<Level70LevelManager>().coinText = s.Find<Level70PlayerATKGen>().coinText = SceneBuilder.Placeholder("coinText").AddComponent<Text>();
    }

    /// <summary>A boss level's fight: the boss and its no-arrow form ("BOSS", summoned below the player and following
    /// it) sharing one health bar; the camera's shake; the attack coins ("Coin ATK") falling from the player until
    /// they pass the generation point; and the bullets ("KILL") rising until they pass a point as far above the
    /// camera. Returns what joins a level's script to the fight, by the field names that the boss levels share.</summary>
    static Action<Component> BossFight(SceneBuilder s, Fight fight, Component player, Transform camera, Transform below)
    {
        var health = SceneBuilder.Placeholder("BossHealthBar").AddComponent<Slider>();
        // Sets maxValue before value. A Slider clamps value to [minValue, maxValue], so with the
        // default maximum of 1, setting the value first would leave the boss's health at 1.
        health.maxValue = fight.hp;
        health.value = fight.hp;
        var boss = Boss(s, fight.boss, player, health);
        // Levels 50 to 80 have no no-arrow form, so null goes into "noArrowBoss", "theBossV2" and
        // "DeathBoss2".
        var noArrowBoss = fight.noArrowBoss == null ? null : Boss(s, fight.noArrowBoss, player, health).gameObject;
        SceneBuilder.Set(boss, "originalBoss", boss.gameObject);
        SceneBuilder.Set(boss, "noArrowBoss", noArrowBoss);
        // false keeps the shake's local position rather than its world position, so it sits at the
        // camera's origin.
        s.Add<CameraShake>().transform.SetParent(camera, false);
        var coin = FightPool(s, fight.attackPool, "Coin ATK", fight.attackCoin);
        foreach (var script in coin.GetComponents<MonoBehaviour>())
        {
            SceneBuilder.Set(script, "fallingSpeed", 40f);
            SceneBuilder.Set(script, "PlayerDestroyPoint", below);
        }
        if (fight.bulletPool != null)
        {
            var above = SceneBuilder.Placeholder("BulletDestroyPoint", camera).transform;
            // Mirrors the generation point through the camera: with that point 12 below, bullets
            // are removed 12 above. This relies on RunLevel setting that local position before it
            // calls BossFight.
            above.localPosition = -below.localPosition;
            foreach (var script in FightPool(s, fight.bulletPool, "KILL", fight.bullet).GetComponents<MonoBehaviour>())
            {
                SceneBuilder.Set(script, "risingSpeed", 10f);
                SceneBuilder.Set(script, "BulletDestroyPoint", above);
            }
        }
        return script =>
        {
            SceneBuilder.Set(script, "bossAppearTiming", 5f);
            SceneBuilder.Set(script, "Target", player.gameObject);
            SceneBuilder.Set(script, "BossV1", boss.gameObject);
            SceneBuilder.Set(script, "BossHealthBar", health.gameObject);
            SceneBuilder.Set(script, "theBossV1", boss.gameObject);
            SceneBuilder.Set(script, "DeathBoss1", boss.gameObject);
            SceneBuilder.Set(script, "theBossV2", noArrowBoss);
            SceneBuilder.Set(script, "DeathBoss2", noArrowBoss);
            SceneBuilder.Set(script, "bossSlider", health);
        };
    }

    /// <summary>A form of the boss: hidden until summoned, a trigger on a still body so that the coins it meets hit it.</summary>
    static Component Boss(SceneBuilder s, Type type, Component player, Slider health)
    {
        var boss = s.Add(type, "BOSS", typeof(Rigidbody2D), typeof(BoxCollider2D));
        boss.GetComponent<Rigidbody2D>().gravityScale = 0f;
        var collider = boss.GetComponent<BoxCollider2D>();
        collider.size = new Vector2(2f, 2f);
        collider.isTrigger = true;
        SceneBuilder.Set(boss, "target", player.gameObject);
        SceneBuilder.Set(boss, "followTarget", true);
        SceneBuilder.Set(boss, "followBelow", 4f);
        SceneBuilder.Set(boss, "testFollow", 5.7f);
        SceneBuilder.Set(boss, "speed", 1f);
        // Reads the bar's maximum, so BossFight must set health.maxValue before calling this. With
        // hp 300 the boss starts at 300.
        SceneBuilder.Set(boss, "BossHp", (int)health.maxValue);
        SceneBuilder.Set(boss, "slider", health);
        // Its fields are filled first; it stays hidden until the generator summons it.
        boss.gameObject.SetActive(false);
        return boss;
    }

    /// <summary>A fight's pooler (its template field is "pooled" and its name less "Pooling") and its template.</summary>
    static GameObject FightPool(SceneBuilder s, Type pool, string tag, Type[] scripts)
    {
        // Each fight template gets a trigger circle collider besides the given scripts.
        var template = s.Prefab(tag, tag, scripts.Append(typeof(CircleCollider2D)).ToArray());
        template.GetComponent<CircleCollider2D>().isTrigger = true;
        var pooler = s.Add(pool);
        // The field name comes from the pooler's class: CoinsATKPooling fills "pooledCoinsATK",
        // Level30BulletPooling fills "pooledLevel30Bullet". Renaming a pooler class changes the
        // field it is given.
        SceneBuilder.Set(pooler, "pooled" + pool.Name.Replace("Pooling", ""), template);
        SceneBuilder.Set(pooler, "pooledAmount", 10);
        return template;
    }

    /// <summary>"Level 4" and "Level 15": one set of scripts; fourPlatformGen picks up to 8 buildings (for "Level 15"),
    /// coin groups up to index 10, and power-ups from pools 1 (the normal shield) and 2 (the golden shield, once bought).</summary>
    static void FourLevel(SceneBuilder s)
    {
        RunLevel(s, "Level4", "four", new Pools { xoins = 11, newMap1 = 8, powerUps = 3,
            tags = shieldPowerUpTags });
    }

    /// <summary>The player: tagged "Player", a body with the given gravity (none in a bonus world, where it floats,
    /// steered by tilting) and a collider.</summary>
    static Component Player(SceneBuilder s, Type player, float gravityScale)
    {
        var body = s.Add(player, "Player", typeof(Rigidbody2D), typeof(BoxCollider2D));
        body.GetComponent<Rigidbody2D>().gravityScale = gravityScale;
        body.GetComponent<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
        SceneBuilder.Set(body, "flySpeed", 5f);
        return body;
    }

    static void Pool(CoinPooling pool, GameObject prefab)
    {
        pool.pooledCoin = prefab;
        pool.pooledAmt = 3;
        // Every collider on the template, inactive children included, becomes a trigger. For a
        // building that means the disabled root and the "KILL" wall alike. Every pooler passed
        // here is a CoinPooling, which XoinPooling, NewMap1Pooling and the others convert to.
        foreach (var collider in prefab.GetComponentsInChildren<Collider2D>(true)) collider.isTrigger = true;
    }

    /// <summary>A building: a deadly block ("KILL") beside the generator's line; the generator reads its height.</summary>
    static GameObject Building(SceneBuilder s)
    {
        var root = s.Prefab("Building", null, typeof(BoxCollider2D));
        // The root's collider stays for the generator to read, but is disabled so that only the
        // wall collides.
        root.GetComponent<BoxCollider2D>().enabled = false;
        var wall = s.Child(root, "Wall", "KILL", typeof(BoxCollider2D));
        // The wall is 2 wide and centred 2.5 off the line, so it spans 1.5 to 3.5 to the side. The
        // 0.8-wide player falling on the line reaches only 0.4 out and clears it.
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
                // Stacked one apart down the line, at 0, -1 and -2.
                piece.transform.localPosition = new Vector3(0f, -i, 0f);
                // side 0, the blue row, is worth 1; side 1, the red row, is worth 2.
                SceneBuilder.Set(piece.GetComponent(coin), "coinValue", side + 1);
            }
        }
        return group;
    }

    /// <summary>A level selection's twenty level bases, each with its first child (what the base shows once unlocked).</summary>
    static void LevelBases(Component manager, int first)
    {
        // Twenty bases starting at first: 1 to 20 for SE, 61 to 80 for SG. Each fills the
        // manager's field named after it, such as "Level61Base".
        for (int level = first; level < first + 20; level++)
        {
            var levelBase = SceneBuilder.Placeholder("Level" + level + "Base");
            SceneBuilder.Placeholder("Unlocked", levelBase.transform);
            SceneBuilder.Set(manager, levelBase.name, levelBase);
        }
    }
}
