/*
 * Runs the timed power-ups of this level: double coins, blue shield, golden shield and magnet,
 * each counted down per frame in Update. The Coinx2PowerUp, ShieldPowerUp and goldenShieldPowerUp
 * methods start one timer, zero another timer, and then call Update once so that the zeroed
 * power-up runs its normal expiry cleanup. They share one radial bar with Level28RPB through its
 * flags and currentAmount. Coin spinner and heavens coin do not use a timer: each raises a saved
 * counter, saves coins and score, and loads another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level28PowerUpManager : MonoBehaviour {

	public GameObject MagnetField;

	public bool boughtGoldenShield;

	public Level28LevelManager theLevel28LevelManager;
	public Level28PlayerController theLevel28Player;
	public two28ScoreManager thetwo28ScoreManager;
	public CameraFollow theCamera;
	public Level28RPB theLevel28RPB;

	public GameObject RadialProgressBar;

	public bool Coinx2Active;
	public float x2CoinCountdown;

	public float NormalShieldCountdown;

	public float GoldenShieldCountdown;

	public float CoinSpinnerCountdown;

	public float MagnetCountdown;

	public bool shieldPowerActive;
	public bool goldenShieldPowerActive;
	public bool coinSpinnerPowerActive;
	public bool HeavensCoinsPowerActive;

	public bool magnetPowerActive;

	public int firstTrigger;

	public int ActivationCoinSpinner;
	public int ActivationHeavensCoin;

	public GameObject playerBlueShield;
	public GameObject playerGoldenShield;

	// Use this for initialization
	void Start () {

		RadialProgressBar.SetActive (false);

	}
	// Update is called once per frame
	void Update () {

		// While double coins is active, the countdown falls by frame time and the bar's
		// Coinx2Power flag is set again every frame. Level28RPB then derives the fill from
		// x2CoinCountdown.
		if (Coinx2Active) {

			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel28RPB.Coinx2Power = true;

			if (x2CoinCountdown <= 0) {
				
				Coinx2Active = false;
				theLevel28RPB.Coinx2Power = false;

				// On expiry the bar is reset to full scale: length in seconds times 10, matching
				// Level28RPB's divisor. For example, DoubleCoinLength 15 gives 150, and the
				// default of 10 seconds gives 100.
				if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
					theLevel28RPB.currentAmount = PlayerPrefs.GetInt ("DoubleCoinLength") * 10;
				} else {
					theLevel28RPB.currentAmount = 100;	
				}

				RadialProgressBar.SetActive (false);
			}
				
		}
			
		// Reapplies the blue shield object, the "BlueShieldMode" tag and the bar flag every frame
		// while the shield is active. Any other code that changes the tag is overwritten on the
		// next frame.
		if (shieldPowerActive) {

			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel28RPB.ShieldPower = true;
			playerBlueShield.SetActive (true);
			theLevel28Player.tag = "BlueShieldMode";

			// Starting a revive ends the shield at once, whatever time is left, and restores the
			// "Player" tag.
			if (theLevel28LevelManager.Reviving) {

				playerBlueShield.SetActive (false);
				theLevel28Player.tag = "Player";
				theLevel28RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel28RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel28RPB.currentAmount = 100;	
				}
				RadialProgressBar.SetActive (false);
				shieldPowerActive = false;
			}

			if (NormalShieldCountdown <= 0) {
				playerBlueShield.SetActive (false);
				theLevel28Player.tag = "Player";
				theLevel28RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel28RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel28RPB.currentAmount = 100;	
				}
				RadialProgressBar.SetActive (false);
				shieldPowerActive = false;
			}
				
		}

		// The golden shield counts down NormalShieldCountdown and is scaled by BlueShieldLength,
		// the same field and key as the blue shield. GoldenShieldCountdown is not read here.
		if (goldenShieldPowerActive) {

			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel28RPB.GoldenShieldPower = true;
			playerGoldenShield.SetActive (true);
			// This branch runs after the blue shield branch in the same frame. If both flags are
			// set, "GodMood" is the tag left in place.
			theLevel28Player.tag = "GodMood";

			if (theLevel28LevelManager.Reviving) {

				playerGoldenShield.SetActive (false);
				theLevel28Player.tag = "Player";
				theLevel28RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel28RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				} else {
					theLevel28RPB.currentAmount = 100;	
				}
				RadialProgressBar.SetActive (false);
				goldenShieldPowerActive = false;
			}

			if (NormalShieldCountdown <= 0) {
				playerGoldenShield.SetActive (false);
				theLevel28Player.tag = "Player";
				theLevel28RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel28RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				} else {
					theLevel28RPB.currentAmount = 100;	
				}
				RadialProgressBar.SetActive (false);
				goldenShieldPowerActive = false;
			}
				
		}

		else if (coinSpinnerPowerActive) {

		}

		else if (magnetPowerActive) {
			MagnetCountdown -= Time.deltaTime;

			MagnetField.gameObject.SetActive (true);

			if (MagnetCountdown <= 0) {
				MagnetField.gameObject.SetActive (false);
				magnetPowerActive = false;
			}
		}
				
	}		

	public void Coinx2PowerUp(float x2CoinDuration){

		Coinx2Active = true;
		if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
			// The countdown comes from the saved length in whole seconds, or 10 seconds if none is
			// saved. It replaces any time still left on double coins.
			x2CoinCountdown = PlayerPrefs.GetInt ("DoubleCoinLength");
		} else {
			x2CoinCountdown = 10;	
		}
		RadialProgressBar.SetActive (true);
		theLevel28RPB.Coinx2Power = true;

		// Zeroing the shield timer and then calling Update makes an active blue or golden shield
		// hit its countdown <= 0 branch. That branch hides the shield object, restores the
		// "Player" tag and resets the bar before the flags are cleared below.
		NormalShieldCountdown = 0;
		GoldenShieldCountdown = 0;

		Update ();

		goldenShieldPowerActive = false;
		shieldPowerActive = false;

	}

	public void ShieldPowerUp(float shieldDuration){
		thetwo28ScoreManager.sliderTrigger = true;
		shieldPowerActive = true;

		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;	
		}
		RadialProgressBar.SetActive (true);
		theLevel28RPB.ShieldPower = true;

		// x2CoinCountdown = 0 lets the following Update end any running double coins with its
		// normal cleanup. The new shield's timer was just set, so the same Update also shows the
		// blue shield straight away.
		x2CoinCountdown = 0;
		GoldenShieldCountdown = 0;

		Update ();

		// An active golden shield is not ended by Update, because it ticks the freshly set
		// NormalShieldCountdown. So it is switched off by hand here.
		playerGoldenShield.SetActive (false);
		theLevel28RPB.GoldenShieldPower = false;
		goldenShieldPowerActive = false;
		Coinx2Active = false;
	}

	public void goldenShieldPowerUp(float goldenShieldDuration){

		goldenShieldPowerActive = true;
		thetwo28ScoreManager.sliderTrigger = true;

		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;	
		}
		RadialProgressBar.SetActive (true);
		theLevel28RPB.GoldenShieldPower = true;

		// The Update call ends double coins. It also runs the blue shield branch if that shield is
		// active, briefly setting its tag before the golden branch sets "GodMood". The lines that
		// follow then hide the blue shield.
		x2CoinCountdown = 0;

		Update ();

		playerBlueShield.SetActive (false);
		theLevel28RPB.ShieldPower = false;
		shieldPowerActive = false;
		Coinx2Active = false;
	}

	public void magnetPowerUp(float magnetDuration){

		magnetPowerActive = true;
		// Unlike the other timers, the magnet uses the passed duration rather than a saved length.
		MagnetCountdown = magnetDuration;
	}

	public void coinSpinnerPowerUp(float coinSpinnerDuration){

		// Raises the saved use counter by one for stored values 0 to 6, up to a cap of 7. Any
		// other stored value is left unchanged. A missing key reads as 0 and becomes 1.
		ActivationCoinSpinner = PlayerPrefs.GetInt ("ActivatedCoinSpinner");

		if (ActivationCoinSpinner == 6) {

			ActivationCoinSpinner = 7;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 5) {

			ActivationCoinSpinner = 6;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 4) {

			ActivationCoinSpinner = 5;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 3) {

			ActivationCoinSpinner = 4;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 2) {

			ActivationCoinSpinner = 3;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 1) {

			ActivationCoinSpinner = 2;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);

		} else if (ActivationCoinSpinner == 0) {

			ActivationCoinSpinner = 1;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);
		}

		// Coins, score and the current scene name are saved before leaving, so the run can be
		// restored afterwards. two28ScoreManager.Start reads the score back when this counter is
		// at least 1.
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel28LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", thetwo28ScoreManager.scoreCount);

		string sceneName = SceneManager.GetActiveScene ().name;

		PlayerPrefs.SetString ("SentFromScene", sceneName);

		SceneManager.LoadScene ("Moon");

	}

	public void HeavensCoinPowerUp(float heavensCoinDuration){

		// Same stepping as the coin spinner, but it caps at 6. Stored values 0 to 5 are
		// incremented.
		ActivationHeavensCoin = PlayerPrefs.GetInt ("ActivatedHeavensCoin");

		if (ActivationHeavensCoin == 5) {

			ActivationHeavensCoin = 6;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);

		} else if (ActivationHeavensCoin == 4) {

			ActivationHeavensCoin = 5;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);

		} else if (ActivationHeavensCoin == 3) {

			ActivationHeavensCoin = 4;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);

		} else if (ActivationHeavensCoin == 2) {

			ActivationHeavensCoin = 3;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);

		} else if (ActivationHeavensCoin == 1) {

			ActivationHeavensCoin = 2;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);

		} else if (ActivationHeavensCoin == 0) {

			ActivationHeavensCoin = 1;
			PlayerPrefs.SetInt ("ActivatedHeavensCoin", ActivationHeavensCoin);
		}
			
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel28LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", thetwo28ScoreManager.scoreCount);

		string sceneName = SceneManager.GetActiveScene ().name;

		PlayerPrefs.SetString ("SentFromScene", sceneName);

		// Loading a scene ends this one, so nothing after this line runs in the current level.
		SceneManager.LoadScene ("Unicorn");

	}

}
