/*
 * Drives a store screen: every frame it reads coin and token balances and one ownership flag per
 * item from PlayerPrefs and redraws each item panel to match. Its public button handlers pass each
 * purchase request straight on to PurchaseManager. PlayerPrefs is the shared state between the
 * two, so any change to a flag shows up on the next frame without a call back into StoreManager.
 * Start resets the global time scale. The Escape key and Back both load the "Main Menu 2" scene. A
 * few handlers reorder UI siblings and swap sprites to hide the not-enough-coins dialog or bring
 * the coin panel forward.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class StoreManager : MonoBehaviour {

	/// <summary>
	/// Target of every purchase handler below; it must be assigned in the Inspector, because
	/// calling through a null reference makes each handler throw NullReferenceException.
	/// </summary>
	public PurchaseManager thePurchaseManager;
	/// <summary>
	/// Both texts are overwritten every frame from the CoinHolder and TokenHolder keys, so text set
	/// on them anywhere else does not last.
	/// </summary>
	public Text storeCoinText;
	public Text storeTokenText;
	public int storeCoinCount;
	public int FinalStoreCoinCount;

	/// <summary>
	/// Dialog that NotEnoughYes and NotEnougNo move to sibling index 9 and then hide.
	/// </summary>
	public GameObject NotEnoughCoins;
	public GameObject Coinny;

	/// <summary>
	/// These two sprites are swapped onto image, image2 and image3 by NotEnoughYes and AddCurrency:
	/// image3 gets lightBluedesu and the other two get darkBluedesu.
	/// </summary>
	public Sprite lightBluedesu;
	public Sprite darkBluedesu;

	public Image image;
	public Image image2;
	public Image image3;

	//addons
	public GameObject gCoinBodyBase;
	/// <summary>
	/// Each item uses four objects in the same pattern. Update tints the BodyBase's Image and
	/// toggles the BoughtSuccess, BoughtFail and Button objects from one PlayerPrefs flag. Every
	/// BodyBase must carry an Image component, because Update calls GetComponent&lt;Image&gt;() on
	/// it every frame.
	/// </summary>
	public GameObject gCoinBoughtSuccess;
	public GameObject gCoinBoughtFail;
	public GameObject gCoinButton;

	public GameObject gShieldBodyBase;
	public GameObject gShieldBoughtSuccess;
	public GameObject gShieldBoughtFail;
	public GameObject gShieldButton;

	//costumes
	public GameObject costumeWingsBodyBase;
	public GameObject costumeWingsBoughtSuccess;
	public GameObject costumeWingsBoughtFail;
	public GameObject costumeWingsButton;

	public GameObject costumeSGFlagBodyBase;
	public GameObject costumeSGFlagBoughtSuccess;
	public GameObject costumeSGFlagBoughtFail;
	public GameObject costumeSGFlagButton;

	//trails
	public GameObject trail1HappyPackBodyBase;
	public GameObject trail1HappyPackBoughtSuccess;
	public GameObject trail1HappyPackBoughtFail;
	public GameObject trail1HappyPackButton;

	public GameObject trail2HappyPackBodyBase;
	public GameObject trail2HappyPackBoughtSuccess;
	public GameObject trail2HappyPackBoughtFail;
	public GameObject trail2HappyPackButton;

	public GameObject trail1KingVPackBodyBase;
	public GameObject trail1KingVPackBoughtSuccess;
	public GameObject trail1KingVPackBoughtFail;
	public GameObject trail1KingVPackButton;

	public GameObject trail2BubbleHappyPackBodyBase;
	public GameObject trail2BubbleHappyPackBoughtSuccess;
	public GameObject trail2BubbleHappyPackBoughtFail;
	public GameObject trail2BubbleHappyPackButton;

	/// <summary>
	/// Toggled with the golden coin and golden shield flags: hidden once the matching item is owned
	/// and shown while it is not.
	/// </summary>
	public GameObject promoGCoin;
	public GameObject promoGShield;

	//vinnies

	public GameObject sunnyVBodyBase;
	public GameObject sunnyVBoughtSuccess;
	public GameObject sunnyVBoughtFail;
	public GameObject sunnyVButton;

	public GameObject cityVBodyBase;
	public GameObject cityVBoughtSuccess;
	public GameObject cityVBoughtFail;
	public GameObject cityVButton;

	public GameObject coinnyVBodyBase;
	public GameObject coinnyVBoughtSuccess;
	public GameObject coinnyVBoughtFail;
	public GameObject coinnyVButton;

	public GameObject energyVBodyBase;
	public GameObject energyVBoughtSuccess;
	public GameObject energyVBoughtFail;
	public GameObject energyVButton;

	public GameObject toyVBodyBase;
	public GameObject toyVBoughtSuccess;
	public GameObject toyVBoughtFail;
	public GameObject toyVButton;

	public GameObject SGVBodyBase;
	public GameObject SGVBoughtSuccess;
	public GameObject SGVBoughtFail;
	public GameObject SGVButton;

	public GameObject KingVBodyBase;
	public GameObject KingVBoughtSuccess;
	public GameObject KingVBoughtFail;
	public GameObject KingVButton;

	/// <summary>
	/// Has no flag of its own; Update toggles it from the playerID15f0agBought flag.
	/// </summary>
	public GameObject starterPack;

	//sound

	public AudioSource backSound;

	/// <summary>
	/// Latch for playSoundOnce; once it is true, later calls do not start backSound again.
	/// </summary>
	public bool playingSoundOnce= false;

	//Turn on audio source
	public void playSoundOnce()
	{
		// The flag is set after the check whether or not Play ran, so only the first call on this
		// instance plays the sound.
		if (!playingSoundOnce)
		{
			backSound.Play ();
		}
		playingSoundOnce = true;
	}


	// Use this for initialization
	void Start () {

		// Time.timeScale is global and persists across scene loads. Resetting it to 1 here undoes
		// any pause or slowdown left by an earlier scene, so time-scaled animation runs at normal
		// speed in the store.
		Time.timeScale = 1f;

	}


		


	
	// Update is called once per frame
	void Update () {
		
		// The "N0" format adds group separators and no decimals; for example, 12345 shows as
		// 12,345 under an en-US culture. A key that was never saved reads as 0, because that is
		// the default PlayerPrefs.GetInt returns.
		storeCoinText.text = PlayerPrefs.GetInt ("CoinHolder").ToString ("N0");
		storeTokenText.text = PlayerPrefs.GetInt ("TokenHolder").ToString ("N0");

			// Each block below maps one flag to a panel state. A value of 1 gives the owned tint,
			// turns the success object on and turns the fail object and buy button off; 0 does the
			// reverse. Since an unsaved key reads as 0, an item is offered for sale until its flag
			// is written. Any other value, such as 2, matches neither branch and leaves the panel
			// as it was last drawn.
			if (PlayerPrefs.GetInt("BoughtGoldenCoin") == 1) {
				gCoinBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
				gCoinBoughtSuccess.SetActive (true);
				gCoinBoughtFail.SetActive (false);
				gCoinButton.SetActive (false);
				promoGCoin.SetActive (false);
			} else if (PlayerPrefs.GetInt("BoughtGoldenCoin") == 0) {
				gCoinBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
				gCoinBoughtSuccess.SetActive (false);
				gCoinBoughtFail.SetActive (true);
				gCoinButton.SetActive (true);
				promoGCoin.SetActive (true);
			}

			if (PlayerPrefs.GetInt("BoughtGoldenShield") == 1) {
				gShieldBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
				gShieldBoughtSuccess.SetActive (true);
				gShieldBoughtFail.SetActive (false);
				gShieldButton.SetActive (false);
				promoGShield.SetActive (false);
			} else if (PlayerPrefs.GetInt("BoughtGoldenShield") == 0) {
				gShieldBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
				gShieldBoughtSuccess.SetActive (false);
				gShieldBoughtFail.SetActive (true);
				gShieldButton.SetActive (true);
				promoGShield.SetActive (true);
			}

		// Costume and trail panels follow the same two-state pattern, without the extra promo
		// object.
		if (PlayerPrefs.GetInt("BoughtCostumeKingWings") == 1) {
			costumeWingsBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			costumeWingsBoughtSuccess.SetActive (true);
			costumeWingsBoughtFail.SetActive (false);
			costumeWingsButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtCostumeKingWings") == 0) {
			costumeWingsBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			costumeWingsBoughtSuccess.SetActive (false);
			costumeWingsBoughtFail.SetActive (true);
			costumeWingsButton.SetActive (true);
		}

		if (PlayerPrefs.GetInt("BoughtCostumeSGFlag") == 1) {
			costumeSGFlagBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			costumeSGFlagBoughtSuccess.SetActive (true);
			costumeSGFlagBoughtFail.SetActive (false);
			costumeSGFlagButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtCostumeSGFlag") == 0) {
			costumeSGFlagBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			costumeSGFlagBoughtSuccess.SetActive (false);
			costumeSGFlagBoughtFail.SetActive (true);
			costumeSGFlagButton.SetActive (true);
		}

		if (PlayerPrefs.GetInt("BoughtTrailSingleHappyPack") == 1) {
			trail1HappyPackBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			trail1HappyPackBoughtSuccess.SetActive (true);
			trail1HappyPackBoughtFail.SetActive (false);
			trail1HappyPackButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtTrailSingleHappyPack") == 0) {
			trail1HappyPackBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			trail1HappyPackBoughtSuccess.SetActive (false);
			trail1HappyPackBoughtFail.SetActive (true);
			trail1HappyPackButton.SetActive (true);
		}


		if (PlayerPrefs.GetInt("BoughtTrailDualHappyPack") == 1) {
			trail2HappyPackBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			trail2HappyPackBoughtSuccess.SetActive (true);
			trail2HappyPackBoughtFail.SetActive (false);
			trail2HappyPackButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtTrailDualHappyPack") == 0) {
			trail2HappyPackBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			trail2HappyPackBoughtSuccess.SetActive (false);
			trail2HappyPackBoughtFail.SetActive (true);
			trail2HappyPackButton.SetActive (true);
		}

		if (PlayerPrefs.GetInt("BoughtTrailKingVPack") == 1) {
			trail1KingVPackBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			trail1KingVPackBoughtSuccess.SetActive (true);
			trail1KingVPackBoughtFail.SetActive (false);
			trail1KingVPackButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtTrailKingVPack") == 0) {
			trail1KingVPackBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			trail1KingVPackBoughtSuccess.SetActive (false);
			trail1KingVPackBoughtFail.SetActive (true);
			trail1KingVPackButton.SetActive (true);
		}

		if (PlayerPrefs.GetInt("BoughtTrailBubblePack") == 1) {
			trail2BubbleHappyPackBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			trail2BubbleHappyPackBoughtSuccess.SetActive (true);
			trail2BubbleHappyPackBoughtFail.SetActive (false);
			trail2BubbleHappyPackButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("BoughtTrailBubblePack") == 0) {
			trail2BubbleHappyPackBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			trail2BubbleHappyPackBoughtSuccess.SetActive (false);
			trail2BubbleHappyPackBoughtFail.SetActive (true);
			trail2BubbleHappyPackButton.SetActive (true);
		}


		// This flag also drives starterPack, so the starter pack offer is hidden once this item is
		// owned and shown again if the flag returns to 0.
		if (PlayerPrefs.GetInt("playerID15f0agBought") == 1) {
			sunnyVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			sunnyVBoughtSuccess.SetActive (true);
			sunnyVBoughtFail.SetActive (false);
			sunnyVButton.SetActive (false);
			starterPack.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID15f0agBought") == 0) {
			sunnyVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			sunnyVBoughtSuccess.SetActive (false);
			sunnyVBoughtFail.SetActive (true);
			sunnyVButton.SetActive (true);
			starterPack.SetActive (true);
		}
			
		if (PlayerPrefs.GetInt("playerID56e2fjBought") == 1) {
			cityVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			cityVBoughtSuccess.SetActive (true);
			cityVBoughtFail.SetActive (false);
			cityVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID56e2fjBought") == 0) {
			cityVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			cityVBoughtSuccess.SetActive (false);
			cityVBoughtFail.SetActive (true);
			cityVButton.SetActive (true);
		}



		if (PlayerPrefs.GetInt("playerID33q4azBought") == 1) {
			coinnyVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			coinnyVBoughtSuccess.SetActive (true);
			coinnyVBoughtFail.SetActive (false);
			coinnyVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID33q4azBought") == 0) {
			coinnyVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			coinnyVBoughtSuccess.SetActive (false);
			coinnyVBoughtFail.SetActive (true);
			coinnyVButton.SetActive (true);
		}	

		if (PlayerPrefs.GetInt("playerID87l1usBought") == 1) {
			energyVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			energyVBoughtSuccess.SetActive (true);
			energyVBoughtFail.SetActive (false);
			energyVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID87l1usBought") == 0) {
			energyVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			energyVBoughtSuccess.SetActive (false);
			energyVBoughtFail.SetActive (true);
			energyVButton.SetActive (true);
		}

	if (PlayerPrefs.GetInt("playerID68p3moBought") == 1) {
			toyVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			toyVBoughtSuccess.SetActive (true);
			toyVBoughtFail.SetActive (false);
			toyVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID68p3moBought") == 0) {
			toyVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			toyVBoughtSuccess.SetActive (false);
			toyVBoughtFail.SetActive (true);
			toyVButton.SetActive (true);
		}	

	if (PlayerPrefs.GetInt("playerID32b6twBought") == 1) {
			SGVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			SGVBoughtSuccess.SetActive (true);
			SGVBoughtFail.SetActive (false);
			SGVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID32b6twBought") == 0) {
			SGVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			SGVBoughtSuccess.SetActive (false);
			SGVBoughtFail.SetActive (true);
			SGVButton.SetActive (true);
		}
		
	// Each block writes only its own objects, so the order of the blocks does not change what ends
	// up on screen.
	if (PlayerPrefs.GetInt("playerID99z9zzBought") == 1) {
			KingVBodyBase.GetComponent<Image> ().color = new Color32 (105, 128, 216, 255);
			KingVBoughtSuccess.SetActive (true);
			KingVBoughtFail.SetActive (false);
			KingVButton.SetActive (false);
		} else if (PlayerPrefs.GetInt("playerID99z9zzBought") == 0) {
			KingVBodyBase.GetComponent<Image> ().color = new Color32 (229,234,255,255);
			KingVBoughtSuccess.SetActive (false);
			KingVBoughtFail.SetActive (true);
			KingVButton.SetActive (true);
		}
			
			
			

		// Escape is checked after all panels are refreshed. playSoundOnce runs before the scene
		// change is requested. LoadScene in its default single mode unloads this scene rather than
		// adding the new one to it.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			playSoundOnce();
			SceneManager.LoadScene ("Main Menu 2");
		}

	}

	//Load Main Menu 2 Scene
	public void Back()
	{
		// Same destination as the Escape key, but without calling playSoundOnce.
		SceneManager.LoadScene ("Main Menu 2");
	}


	public void NotEnoughYes()
	{
		// Sets the dialog's sibling index before hiding it. Later siblings draw over earlier ones
		// in a UI canvas, so this index fixes its stacking when it is next shown. The remaining
		// steps repeat AddCurrency.
		NotEnoughCoins.transform.SetSiblingIndex (9);
		NotEnoughCoins.SetActive (false);

		image.sprite = darkBluedesu;
		image2.sprite = darkBluedesu;
		image3.sprite = lightBluedesu;

		// Changes only Coinny's draw order among its siblings; it does not activate Coinny, so
		// Coinny must already be active to be seen.
		Coinny.transform.SetSiblingIndex (6);
	}

	/// <summary>
	/// Applies only the sprite swap and the Coinny reorder and leaves the not-enough-coins dialog
	/// untouched.
	/// </summary>
	public void AddCurrency()
	{
		image.sprite = darkBluedesu;
		image2.sprite = darkBluedesu;
		image3.sprite = lightBluedesu;
		Coinny.transform.SetSiblingIndex (6);
	}

	//Not enough coins no button
	public void NotEnougNo()
	{
		// Closes the dialog the same way NotEnoughYes does, but leaves the images and Coinny as
		// they are.
		NotEnoughCoins.transform.SetSiblingIndex (9);
		NotEnoughCoins.SetActive (false);
	}

	/// <summary>
	/// From here to the end, each public method is a one-line button target that forwards to the
	/// matching PurchaseManager method. This class adds no checks of its own. Whatever the called
	/// method changes in PlayerPrefs appears through Update on the next frame.
	/// </summary>
	public void goldenCoin()
	{
		thePurchaseManager.BuyGoldenCoin ();
	}

	public void goldenShield()
	{
		thePurchaseManager.BuyGoldenShield ();
	}

	//Vinny IAP


	// Sunny Vinny Bought
	public void sunnyVinny()
	{
		thePurchaseManager.BuySunnyVinny();
	}
	// City Vinny Bought
	public void cityVinny()
	{thePurchaseManager.BuyCityVinny();}

	//Coinny Vinny Bought
	public void coinnyVinny()
	{
		thePurchaseManager.BuyCoinnyVinny();
	}

	// Energy Vinny Bought
	public void energyVinny()
	{
		thePurchaseManager.BuyEnergyVinny();
	}

	// Toy Vinny Vinny Bought
	public void toyVinny()
	{thePurchaseManager.BuyToyVinny();}


	// Singapore Vinny Bought
	public void singaporeVinny()
	{thePurchaseManager.BuySingaporeVinny();}

	// King Vinny Bought!
	public void kingVinny()
	{thePurchaseManager.BuyKingVinny();}


	//StarterPack Bought
	public void starterPackPromo()
	{thePurchaseManager.BuyStarterPack();}


	//island tokens
	public void islandTokens()
	{thePurchaseManager.BuyIslandTokens();}

	//mountain tokens
	public void mountainTokens()
	{thePurchaseManager.BuyMountainTokens();}

	//vault tokens
	public void vaultTokens()
	{thePurchaseManager.BuyVaultTokens();}

	//chest tokens
	public void chestTokens()
	{thePurchaseManager.BuyChestTokens();}

	//bag tokens
	public void bagTokens()
	{thePurchaseManager.BuyBagTokens();}

	//pile tokens
	public void pileTokens()
	{thePurchaseManager.BuyPileTokens();}

	//bunch tokens
	public void bunchTokens()
	{thePurchaseManager.BuyBunchTokens();}

	//island COINS
	public void islandCoins()
	{thePurchaseManager.BuyIslandCoins();}

	//mountain COINS
	public void mountainCoins()
	{thePurchaseManager.BuyMountainCoins();}

	//vault COINS
	public void vaultCoins()
	{thePurchaseManager.BuyVaultCoins();}

	//chest COINS
	public void chestCoins()
	{thePurchaseManager.BuyChestCoins();}

	//bag COINS
	public void bagCoins()
	{thePurchaseManager.BuyBagCoins();}

	//bunch COINS
	public void bunchCoins()
	{thePurchaseManager.BuyBunchCoins();}

	/// <summary>
	/// The word order differs on each side of these calls: singleHappyTrailPack calls
	/// BuySingleTrailHappyPack and dualHappyTrailPack calls BuyDualTrailHappyPack. Use the names on
	/// the left when choosing a target in a button's OnClick list.
	/// </summary>
	public void singleHappyTrailPack()
	{thePurchaseManager.BuySingleTrailHappyPack();}

	public void dualHappyTrailPack()
	{thePurchaseManager.BuyDualTrailHappyPack();}

	public void kingVTrailPack()
	{thePurchaseManager.BuyKingVTrailPack();}

	public void bubbleTrailPack()
	{thePurchaseManager.BuyBubbleTrailPack();}

	/// <summary>
	/// costumeKingVWings forwards to BuyKingVWingsCostume and costumeSGFlag to BuySGFlagCostume.
	/// Update draws their panels from the BoughtCostumeKingWings and BoughtCostumeSGFlag flags.
	/// </summary>
	public void costumeKingVWings()
	{thePurchaseManager.BuyKingVWingsCostume();}

	public void costumeSGFlag()
	{thePurchaseManager.BuySGFlagCostume();}

}
