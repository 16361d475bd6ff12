/*
 * Runs the player's timed power-ups. Each pickup method sets an active flag, loads a length in
 * seconds from PlayerPrefs (10 if the key is absent) and raises the matching flag on SGMRPB.
 * Update then counts that length down by Time.deltaTime each frame. When it runs out, or the level
 * manager is reviving, Update hides the shield object, restores the "Player" tag and refills the
 * bar. SGMRPB reads x2CoinCountdown and NormalShieldCountdown every frame, so these fields are
 * shared live state. Each timed pickup clears the other timed power-ups, while the coin spinner
 * and heavens coin pickups save progress and switch scenes instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SGMPowerUpManager : MonoBehaviour {

	public bool boughtGoldenShield;

	public SGMLevelManager theSGMLevelManager;
    public SGMScoreManager theSGMScoreManager;
    public SGMPlayerController theSGMPlayer;
    public CameraFollow theCamera;
	public SGMRPB theSGMRPB;

	public GameObject RadialProgressBar;

	public bool Coinx2Active;
	/// <summary>
	/// Seconds left. SGMRPB draws countdown*10 over length*10, so a length of 8 after 4 seconds
	/// shows 40/80, half full.
	/// </summary>
	public float x2CoinCountdown;
	/// <summary>
	/// Shared by the blue and the golden shield: both tick down and expire on this one value.
	/// </summary>
	public float NormalShieldCountdown;
	public float GoldenShieldCountdown;
	public float CoinSpinnerCountdown;
	public float MagnetCountdown;

	public bool shieldPowerActive;
	public bool goldenShieldPowerActive;
	public bool coinSpinnerPowerActive;
	public bool magnetPowerActive;

	public int firstTrigger;
	public int ActivationCoinSpinner;
	public int ActivationHeavensCoin;

	public GameObject playerBlueShield;
	public GameObject playerGoldenShield;

	// Use this for initialization
	void Start () {
        // The bar stays hidden until a pickup method or Update shows it.
        RadialProgressBar.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {


		// While reviving, the double-coin timer is paused rather than cancelled, unlike the
		// shields below.
		if (Coinx2Active == true && theSGMLevelManager.Reviving != true) {
			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theSGMRPB.Coinx2Power = true;
			if (x2CoinCountdown <= 0) {
				
				Coinx2Active = false;
				theSGMRPB.Coinx2Power = false;

				// Refill the bar to the stored length times ten, the same division SGMRPB uses, so
				// it reads full when next shown; 100 matches the 10-second default.
				if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
					//Sets up the Radial Progress Bar again
					theSGMRPB.currentAmount = PlayerPrefs.GetInt ("DoubleCoinLength") * 10f;
				} else
					theSGMRPB.currentAmount = 100;


				RadialProgressBar.SetActive (false);
                
			}
		}


		// The tick runs before the revive and expiry checks, so on the last frame the shield is
		// shown and then hidden within the same call.
		if (shieldPowerActive == true) {
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theSGMRPB.ShieldPower = true;
			playerBlueShield.SetActive (true);
			theSGMPlayer.tag = "BlueShieldMode";
		}

        // Reviving cancels the blue shield at once instead of pausing it.
        if (shieldPowerActive == true && theSGMLevelManager.Reviving == true)
        {
            playerBlueShield.SetActive(false);
            theSGMPlayer.tag = "Player";
            theSGMRPB.ShieldPower = false;

            if (PlayerPrefs.HasKey("BlueShieldLength")) {
                theSGMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10f;
            } else
                theSGMRPB.currentAmount = 100;

            RadialProgressBar.SetActive(false);

            shieldPowerActive = false;

        }

        if (shieldPowerActive == true && NormalShieldCountdown <= 0) {
			
			playerBlueShield.SetActive (false);
			theSGMPlayer.tag = "Player";
			theSGMRPB.ShieldPower = false;

			if (PlayerPrefs.HasKey ("BlueShieldLength")) {
				theSGMRPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10f;
			} else
				theSGMRPB.currentAmount = 100;


			RadialProgressBar.SetActive (false);
			
			shieldPowerActive = false;
		}

		// The golden shield ticks NormalShieldCountdown and refills from BlueShieldLength, so its
		// length is the blue shield's. Because this branch runs after the blue one, its "GodMood"
		// tag wins if both flags are set.
		if (goldenShieldPowerActive == true) {
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theSGMRPB.GoldenShieldPower = true;
			playerGoldenShield.SetActive (true);
			theSGMPlayer.tag = "GodMood";
		}

        if (goldenShieldPowerActive == true && theSGMLevelManager.Reviving == true)
        {

            playerGoldenShield.SetActive(false);
            theSGMPlayer.tag = "Player";
            theSGMRPB.GoldenShieldPower = false;

            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                theSGMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10f;
            }
            else
                theSGMRPB.currentAmount = 100;

            RadialProgressBar.SetActive(false);

            goldenShieldPowerActive = false;

        }

        if (goldenShieldPowerActive == true && NormalShieldCountdown <= 0) {

            playerGoldenShield.SetActive(false);
            theSGMPlayer.tag = "Player";
            theSGMRPB.GoldenShieldPower = false;

            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                theSGMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10f;
            }
            else
                theSGMRPB.currentAmount = 100;

            RadialProgressBar.SetActive (false);

			goldenShieldPowerActive = false;
		}
	}

	public void Coinx2PowerUp(float x2CoinDuration){

		// On the listed LevelSelector values the score manager's sliderTrigger is also set.
		if(PlayerPrefs.GetInt("LevelSelector") == 68 || PlayerPrefs.GetInt("LevelSelector") == 78){
		theSGMScoreManager.sliderTrigger = true;
		}

		Coinx2Active = true;

		// The length comes from DoubleCoinLength, or 10 seconds when the key is absent.
		if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
			x2CoinCountdown = PlayerPrefs.GetInt ("DoubleCoinLength");
		} else
			x2CoinCountdown = 10;
		
		RadialProgressBar.SetActive (true);
		theSGMRPB.Coinx2Power = true;

		// Zeroing the shield countdown before calling Update makes a running blue or golden shield
		// take its expiry branch in that call. That hides its object, restores the Player tag and
		// clears its bar flag. The branch also hides the bar, which the coin branch shows again on
		// the next frame.
		NormalShieldCountdown = 0;
		GoldenShieldCountdown = 0;
		Update ();

		// These flags are cleared only after Update, so the expiry cleanup above gets to run
		// first.
		goldenShieldPowerActive = false;
		shieldPowerActive = false;
	}

	public void ShieldPowerUp(float shieldDuration){

		if(PlayerPrefs.GetInt("LevelSelector")==4 || PlayerPrefs.GetInt("LevelSelector")==9 || PlayerPrefs.GetInt("LevelSelector")==15){
		theSGMScoreManager.sliderTrigger = true;
		}
        
		shieldPowerActive = true;

		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else
			NormalShieldCountdown = 10;
		
		RadialProgressBar.SetActive (true);
		theSGMRPB.ShieldPower = true;

		x2CoinCountdown = 0;
		GoldenShieldCountdown = 0;
		Update ();

		// The shared countdown was just refilled, so the golden shield's expiry branch will not
		// fire; its object and bar flag are switched off here by hand.
		playerGoldenShield.SetActive (false);
		theSGMRPB.GoldenShieldPower = false;
		goldenShieldPowerActive = false;
		Coinx2Active = false;
	}

	public void goldenShieldPowerUp(float goldenShieldDuration){

		goldenShieldPowerActive = true;

		if(PlayerPrefs.GetInt("LevelSelector")==4 || PlayerPrefs.GetInt("LevelSelector")==9 || PlayerPrefs.GetInt("LevelSelector")==15){
		theSGMScoreManager.sliderTrigger = true;
		}
        
		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else
			NormalShieldCountdown = 10;
		
		RadialProgressBar.SetActive (true);
		theSGMRPB.GoldenShieldPower = true;

		x2CoinCountdown = 0;
		Update ();

		// The blue shield shares the refilled countdown, so it too is switched off here by hand.
		playerBlueShield.SetActive (false);
		theSGMRPB.ShieldPower = false;
		shieldPowerActive = false;
		Coinx2Active = false;
	}

	public void coinSpinnerPowerUp(float coinSpinnerDuration){

		// GetInt returns 0 for a missing key, so the first activation stores 1.
		PlayerPrefs.SetInt("ActivatedCoinSpinner", (PlayerPrefs.GetInt("ActivatedCoinSpinner") + 1));

		// Coins and score are saved before the scene load replaces this scene's objects.
		// SentFromScene records the scene the player came from.
		PlayerPrefs.SetInt("Level3TempoCoinCount", theSGMLevelManager.coinCount);
		PlayerPrefs.SetFloat("Level3TempoScoreCount", theSGMScoreManager.scoreCount);


		string SentScene = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("SentFromScene", SentScene);

		SceneManager.LoadScene ("Moon");

        

	}

	public void HeavensCoinPowerUp(float heavensCoinDuration){


		// This is the same hand-off as the coin spinner, but it is counted under
		// ActivatedHeavensCoin and loads Unicorn.
		PlayerPrefs.SetInt("ActivatedHeavensCoin", (PlayerPrefs.GetInt("ActivatedHeavensCoin") + 1));


		PlayerPrefs.SetInt("Level3TempoCoinCount", theSGMLevelManager.coinCount);
		PlayerPrefs.SetFloat("Level3TempoScoreCount", theSGMScoreManager.scoreCount);


		string SentScene = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("SentFromScene", SentScene);

		SceneManager.LoadScene ("Unicorn");
	}
}
