/*
 * Tests the store scene through the player's saved values in PlayerPrefs, the store's buttons and
 * its upgrade managers. Each test sets PlayerPrefs first, then starts the scene, presses or
 * invokes buttons and lets the game run before it reads the results. Upgrades are checked for all
 * five manager types through reflection, since the test names them only by Type. Premium buttons
 * are checked both unpaid and with payment allowed, and both ways back lead to the main menu.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class StoreTests : GameTest
{
    // The store's upgrade of the given manager, at the given level with the given coins; its button pressed.
    static Component BuyUpgrade(Type manager, string power, int level, int coins)
    {
        // Written before Game.Start so the scene starts with this level and coin count.
        PlayerPrefs.SetInt(power + "Level", level);
        PlayerPrefs.SetInt("CoinHolder", coins);
        Game.Start("Store");
        // Finds the manager instance in the started scene; it is returned as a Component so the
        // test can read its fields later.
        var upgrade = (Component)Object.FindObjectOfType(manager);
        // Calls the parameterless public clickUpgradeLevel by name, since each manager type is
        // only known as a Type here.
        manager.GetMethod("clickUpgradeLevel").Invoke(upgrade, null);
        // Lets the game advance after the press so its results are in place before the caller
        // asserts.
        Game.Run(0.1f);
        return upgrade;
    }

    // Each upgrade of the store, its level's key (the power-up's name and Level) and the length's key that the levels read.
    public static readonly TheoryData<Type, string, string> Upgrades = new TheoryData<Type, string, string>
    {
        { typeof(CoinSpinnerManager), "CoinSpinner", "CoinSpinnerLength" },
        { typeof(DoubleCoinManager), "DoubleCoin", "DoubleCoinLength" },
        { typeof(BlueShieldManager), "BlueShield", "BlueShieldLength" },
        { typeof(SwordATKManager), "SwordATK", "ATKLength" },
        { typeof(HeavensCoinsManager), "HeavensCoins", "HeavensCoinsLength" },
    };

    /// <summary>
    /// Reads the public Text field currentPriceTag by reflection, because the five manager types
    /// share no declared type here.
    /// </summary>
    static string PriceTag(Component upgrade) { return ((Text)upgrade.GetType().GetField("currentPriceTag").GetValue(upgrade)).text; }

    [Theory]
    [MemberData(nameof(Upgrades))]
    public void UpgradeWithEnoughCoinsTakesThePriceAndRaisesTheLevelAndTheLengthTheLevelsRead(Type manager, string power, string length)
    {
        // At level 2 with 2500 coins the assertions expect 500 left, so the price is 2000; the
        // level becomes 3, the length 16 and the next price 4000.
        var upgrade = BuyUpgrade(manager, power, 2, 2500);

        Assert.Equal(500, PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(3, PlayerPrefs.GetInt(power + "Level"));
        Assert.Equal(16, PlayerPrefs.GetInt(length));
        Assert.Equal("4000", PriceTag(upgrade));
        // Both sides use N0, so the expected text follows the current culture's digit grouping.
        Assert.Equal(500.ToString("N0"), Find<StoreManager>().storeCoinText.text);
        Assert.False(Find<StoreManager>().NotEnoughCoins.activeSelf);
    }

    [Theory]
    [MemberData(nameof(Upgrades))]
    public void UpgradeWithTooFewCoinsTakesNothingAndShowsTheNotEnoughPanelWhoseYesOpensTheCoinShop(Type manager, string power, string length)
    {
        // 1999 is one coin below the 2000 price at level 2, so nothing may be taken.
        BuyUpgrade(manager, power, 2, 1999);
        var store = Find<StoreManager>();

        Assert.Equal(1999, PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(2, PlayerPrefs.GetInt(power + "Level"));
        Assert.True(store.NotEnoughCoins.activeSelf);

        // Answering yes closes the panel and shows the coin tab: image3 lights up and image
        // darkens.
        store.NotEnoughYes();
        Assert.False(store.NotEnoughCoins.activeSelf);
        Assert.Same(store.lightBluedesu, store.image3.sprite);
        Assert.Same(store.darkBluedesu, store.image.sprite);
    }

    [Theory]
    [MemberData(nameof(Upgrades))]
    public void UpgradeAtTheTopLevelTakesNothingAndStaysThere(Type manager, string power, string length)
    {
        // At level 10 the price tag reads MAX, the length stays 30 and even 200000 coins stay
        // untouched.
        var upgrade = BuyUpgrade(manager, power, 10, 200000);

        Assert.Equal(200000, PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(10, PlayerPrefs.GetInt(power + "Level"));
        Assert.Equal(30, PlayerPrefs.GetInt(length));
        Assert.Equal("MAX", PriceTag(upgrade));
    }

    /// <summary>
    /// Names of StoreManager's button methods, pressed as "StoreManager." plus the name.
    /// </summary>
    static readonly string[] premiumButtons =
    {
        "goldenCoin", "goldenShield", "sunnyVinny", "cityVinny", "coinnyVinny", "energyVinny", "toyVinny", "singaporeVinny",
        "kingVinny", "starterPackPromo", "islandTokens", "mountainTokens", "vaultTokens", "chestTokens", "bagTokens",
        "pileTokens", "bunchTokens", "islandCoins", "mountainCoins", "vaultCoins", "chestCoins", "bagCoins", "bunchCoins",
        "singleHappyTrailPack", "dualHappyTrailPack", "kingVTrailPack", "bubbleTrailPack", "costumeKingVWings", "costumeSGFlag",
    };

    [Fact]
    public void EveryPremiumButtonPressedOnOpeningTheStoreUnpaidGrantsNothingAndTheItemsShowAsNotOwned()
    {
        PlayerPrefs.SetInt("CoinHolder", 100);
        Game.Start("Main Menu 2");
        Game.Press("SceneLoader.Store");
        // Each press must be accepted, which shows the button exists in the store scene.
        foreach (var button in premiumButtons) Assert.True(Game.Press("StoreManager." + button));
        var store = Find<StoreManager>();

        Assert.Equal(100, PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(0, PlayerPrefs.GetInt("TokenHolder"));
        // GetInt returns 0 for a key never set, so these pass only if no purchase was saved.
        foreach (var key in new[] { "BoughtGoldenCoin", "BoughtGoldenShield", "playerID15f0agBought", "playerID99z9zzBought", "BoughtCostumeSGFlag", "BoughtTrailBubblePack" })
            Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.True(store.KingVButton.activeSelf);
        Assert.True(store.KingVBoughtFail.activeSelf);
        Assert.True(store.gShieldButton.activeSelf);
        Assert.True(store.starterPack.activeSelf);
    }

    [Fact]
    public void PaidPurchasesGrantACharacterTheGoldenShieldTheStarterPackAndACoinPackAndShowThemOwned()
    {
        PlayerPrefs.SetInt("CoinHolder", 1200);
        Game.Start("Store");
        var store = Find<StoreManager>();
        // Allows payments, so the purchases below complete instead of failing.
        UnityPurchasing.PaymentAllowed = true;
        store.kingVinny();
        store.goldenShield();
        store.starterPackPromo();
        store.bunchCoins();
        Game.Run(0.1f);

        Assert.Equal(1, PlayerPrefs.GetInt("playerID99z9zzBought"));
        Assert.True(store.KingVBoughtSuccess.activeSelf);
        Assert.False(store.KingVButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("BoughtGoldenShield"));
        Assert.False(store.gShieldButton.activeSelf);
        Assert.False(store.promoGShield.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("playerID15f0agBought"));
        Assert.False(store.starterPack.activeSelf);
        // The coins rise from 1200 to 6200, so together these purchases add 5000.
        Assert.Equal(6200, PlayerPrefs.GetInt("CoinHolder"));
        Assert.Equal(6200.ToString("N0"), store.storeCoinText.text);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void BackButtonAndBackKeyReturnToTheMainMenu(bool key)
    {
        Game.Start("Store");
        // Checks both the hardware back key and the store's own Back button.
        if (key) Game.Back();
        else Find<StoreManager>().Back();
        Game.Run(0.1f);

        Assert.Equal("Main Menu 2", Game.Scene);
    }
}
