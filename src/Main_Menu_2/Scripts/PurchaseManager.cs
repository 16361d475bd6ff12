/*
 * Registers every id of the products table with the store under its product type, then reads the
 * same table in ProcessPurchase to find the PlayerPrefs key and amount to grant. Control goes from
 * Start to the store's OnInitialized callback, which saves the controller. Only after that can a
 * Buy method pass its id to the store, and the store's answer comes back on this object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

// The premium shop's purchaser: it opens the store with the game's products, asks the store to buy the product
// that a shop button names, and grants it only when the store answers that it is paid (ProcessPurchase).
public class PurchaseManager : MonoBehaviour, IStoreListener {

	/// <summary>
	/// One row of the products table. Its type is given to the store at registration, and
	/// ProcessPurchase reads it again to choose between setting and adding.
	/// </summary>
	class Grant
	{
		public ProductType type;
		/// <summary>
		/// The PlayerPrefs key that the grant writes. Keys can be shared: every token pack adds to
		/// TokenHolder, and sunnyvinny and starterpack set the same key.
		/// </summary>
		public string key;
		public int amount;
	}

	// An item (NonConsumable) sets its key to 1, as the store draws an owned item; a pack (Consumable) adds its
	// amount to the balance.
	static Grant Item (string key) { return new Grant { type = ProductType.NonConsumable, key = key, amount = 1 }; }
	static Grant Pack (string key, int amount) { return new Grant { type = ProductType.Consumable, key = key, amount = amount }; }

	// The products of the premium shop and what each grants once paid.
	static readonly Dictionary<string, Grant> products = new Dictionary<string, Grant> {
		{ "goldencoin", Item ("BoughtGoldenCoin") },
		{ "goldenshield", Item ("BoughtGoldenShield") },
		{ "sunnyvinny", Item ("playerID15f0agBought") },
		{ "cityvinny", Item ("playerID56e2fjBought") },
		{ "coinnyvinny", Item ("playerID33q4azBought") },
		{ "energyvinny", Item ("playerID87l1usBought") },
		{ "toyvinny", Item ("playerID68p3moBought") },
		{ "singaporevinny", Item ("playerID32b6twBought") },
		{ "kingvinny", Item ("playerID99z9zzBought") },
		{ "starterpack", Item ("playerID15f0agBought") },
		{ "singletrailhappypack", Item ("BoughtTrailSingleHappyPack") },
		{ "dualtrailhappypack", Item ("BoughtTrailDualHappyPack") },
		{ "kingvtrailpack", Item ("BoughtTrailKingVPack") },
		{ "bubbletrailpack", Item ("BoughtTrailBubblePack") },
		{ "kingvwingscostume", Item ("BoughtCostumeKingWings") },
		{ "sgflagcostume", Item ("BoughtCostumeSGFlag") },
		{ "bunchtokens", Pack ("TokenHolder", 5) },
		{ "piletokens", Pack ("TokenHolder", 10) },
		{ "bagtokens", Pack ("TokenHolder", 25) },
		{ "chesttokens", Pack ("TokenHolder", 50) },
		{ "vaulttokens", Pack ("TokenHolder", 100) },
		{ "mountaintokens", Pack ("TokenHolder", 250) },
		{ "islandtokens", Pack ("TokenHolder", 500) },
		{ "bunchcoins", Pack ("CoinHolder", 5000) },
		{ "bagcoins", Pack ("CoinHolder", 15000) },
		{ "chestcoins", Pack ("CoinHolder", 40000) },
		{ "vaultcoins", Pack ("CoinHolder", 100000) },
		{ "mountaincoins", Pack ("CoinHolder", 250000) },
		{ "islandcoins", Pack ("CoinHolder", 500000) },
	};

	/// <summary>
	/// The controller handed over by OnInitialized. It is null until then, and stays null if
	/// initialization fails; every Buy method calls through it.
	/// </summary>
	IStoreController store;

	// Use this for initialization
	void Start () {
		var builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		// Each dictionary key becomes a store product id, so the strings in the Buy methods must
		// match these keys.
		foreach (var product in products)
			builder.AddProduct (product.Key, product.Value.type);
		// Unity IAP answers on this listener: OnInitialized when the store opens, or
		// OnInitializeFailed when it cannot.
		UnityPurchasing.Initialize (this, builder);
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
	{
		store = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error)
	{
		Debug.Log ("The store could not open: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e)
	{
		// The id comes back as it was registered in Start. An id missing from products makes the
		// indexer throw KeyNotFoundException before anything is granted.
		var grant = products [e.purchasedProduct.definition.id];
		// Example: bagcoins with CoinHolder at 1200 gives 1200 + 15000 = 16200. A key never
		// written reads as 0, so a first pack gives just its amount.
		if (grant.type == ProductType.Consumable)
			PlayerPrefs.SetInt (grant.key, PlayerPrefs.GetInt (grant.key) + grant.amount);
		else
			PlayerPrefs.SetInt (grant.key, grant.amount);
		// The PlayerPrefs write happens before Complete is returned, so the store is told the
		// purchase is finished only after the reward exists.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason reason)
	{
		Debug.Log ("Purchase of " + product.definition.id + " failed: " + reason);
	}

	/// <summary>
	/// Each Buy method passes one products key and needs store to be set already. Its outcome
	/// arrives later in ProcessPurchase or OnPurchaseFailed.
	/// </summary>
	public void BuyGoldenCoin () { store.InitiatePurchase ("goldencoin"); }
	public void BuyGoldenShield () { store.InitiatePurchase ("goldenshield"); }
	public void BuySunnyVinny () { store.InitiatePurchase ("sunnyvinny"); }
	public void BuyCityVinny () { store.InitiatePurchase ("cityvinny"); }
	public void BuyCoinnyVinny () { store.InitiatePurchase ("coinnyvinny"); }
	public void BuyEnergyVinny () { store.InitiatePurchase ("energyvinny"); }
	public void BuyToyVinny () { store.InitiatePurchase ("toyvinny"); }
	public void BuySingaporeVinny () { store.InitiatePurchase ("singaporevinny"); }
	public void BuyKingVinny () { store.InitiatePurchase ("kingvinny"); }
	public void BuyStarterPack () { store.InitiatePurchase ("starterpack"); }
	public void BuySingleTrailHappyPack () { store.InitiatePurchase ("singletrailhappypack"); }
	public void BuyDualTrailHappyPack () { store.InitiatePurchase ("dualtrailhappypack"); }
	public void BuyKingVTrailPack () { store.InitiatePurchase ("kingvtrailpack"); }
	public void BuyBubbleTrailPack () { store.InitiatePurchase ("bubbletrailpack"); }
	public void BuyKingVWingsCostume () { store.InitiatePurchase ("kingvwingscostume"); }
	public void BuySGFlagCostume () { store.InitiatePurchase ("sgflagcostume"); }
	public void BuyBunchTokens () { store.InitiatePurchase ("bunchtokens"); }
	public void BuyPileTokens () { store.InitiatePurchase ("piletokens"); }
	public void BuyBagTokens () { store.InitiatePurchase ("bagtokens"); }
	public void BuyChestTokens () { store.InitiatePurchase ("chesttokens"); }
	public void BuyVaultTokens () { store.InitiatePurchase ("vaulttokens"); }
	public void BuyMountainTokens () { store.InitiatePurchase ("mountaintokens"); }
	public void BuyIslandTokens () { store.InitiatePurchase ("islandtokens"); }
	public void BuyBunchCoins () { store.InitiatePurchase ("bunchcoins"); }
	public void BuyBagCoins () { store.InitiatePurchase ("bagcoins"); }
	public void BuyChestCoins () { store.InitiatePurchase ("chestcoins"); }
	public void BuyVaultCoins () { store.InitiatePurchase ("vaultcoins"); }
	public void BuyMountainCoins () { store.InitiatePurchase ("mountaincoins"); }
	public void BuyIslandCoins () { store.InitiatePurchase ("islandcoins"); }
}
