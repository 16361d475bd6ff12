/*
 * Runs the timed power-ups and hands two one-shot power-ups off to other scenes. Coinx2PowerUp,
 * ShieldPowerUp and goldenShieldPowerUp each set a flag and a countdown in seconds, read from
 * PlayerPrefs or defaulting to 10. Update then counts the active ones down each frame, shows the
 * shield objects, swaps the player's tag and sets flags on the Level9996RPB bar, which reads the
 * countdowns back. Each timed power-up cancels the others by zeroing their countdowns and calling
 * Update once. coinSpinnerPowerUp and HeavensCoinPowerUp raise a stored activation count, save
 * coins, score and the current scene name, and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level9996PowerUpManager : MonoBehaviour {
	public bool boughtGoldenShield;
	public Level9996LevelManager theLevel9996LevelManager;
	public endless9996ScoreManager theendless9996ScoreManager;
	public Level9996PlayerController theLevel9996Player;
	public CameraFollow theCamera;
	public Level9996RPB theLevel9996RPB;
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
	public bool magnetPowerActive;

	public int firstTrigger;
	public int ActivationCoinSpinner;
	public int ActivationHeavensCoin;

	public GameObject playerBlueShield;
	public GameObject playerGoldenShield;

	// Use this for initialization
	void Start () {
		// The bar stays hidden until a timed power-up turns it on, either in Update or in one of
		// the activation methods.
		RadialProgressBar.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		//Initialize Coin
		if (Coinx2Active && theLevel9996LevelManager.Reviving == false) {	
			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9996RPB.Coinx2Power = true;

			if (x2CoinCountdown <= 0) {
				Coinx2Active = false;
				theLevel9996RPB.Coinx2Power = false;
				if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
					// Resets the bar amount to full on the bar's scale of ten units per second, so
					// the next activation starts full. For example, a stored DoubleCoinLength of 8
					// gives 80.
					theLevel9996RPB.currentAmount = PlayerPrefs.GetInt ("DoubleCoinLength") * 10;
				} else {
					theLevel9996RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive (false);
			}
		}

		//Initialize shield duration
		if (shieldPowerActive == true) {
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9996RPB.ShieldPower = true;

			playerBlueShield.SetActive (true);
			// The tag is rewritten every frame while the shield is up, so any code that checks the
			// player's tag sees BlueShieldMode for the whole duration.
			theLevel9996Player.tag = "BlueShieldMode";

			// Unlike the double-coin branch, a revive ends the shield at once instead of pausing
			// it.
			if (theLevel9996LevelManager.Reviving == true) {
				playerBlueShield.SetActive (false);
				theLevel9996Player.tag = "Player";
				theLevel9996RPB.ShieldPower = false;
				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9996RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel9996RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive (false);
				shieldPowerActive = false;
			}

			if (NormalShieldCountdown <= 0) {
				playerBlueShield.SetActive (false);
				theLevel9996Player.tag = "Player";
				theLevel9996RPB.ShieldPower = false;
				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9996RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel9996RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive (false);
				shieldPowerActive = false;
			}
		}

		//Initialize Golden Shield
		if (goldenShieldPowerActive == true) {
			// The golden shield shares NormalShieldCountdown and the BlueShieldLength key with the
			// blue shield, so both last the same time and the bar reads the same countdown for
			// either.
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9996RPB.GoldenShieldPower = true;

			playerGoldenShield.SetActive (true);
			// If both shield flags are set during the same call, this branch runs last, so GodMood
			// is the tag left on the player.
			theLevel9996Player.tag = "GodMood";

			if (theLevel9996LevelManager.Reviving == true) {
				playerGoldenShield.SetActive (false);
				theLevel9996Player.tag = "Player";
				theLevel9996RPB.GoldenShieldPower = false;
				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9996RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel9996RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive (false);
				goldenShieldPowerActive = false;
			}
			if (NormalShieldCountdown <= 0) {
				playerGoldenShield.SetActive (false);
				theLevel9996Player.tag = "Player";
				theLevel9996RPB.GoldenShieldPower = false;
				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9996RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel9996RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive (false);
				goldenShieldPowerActive = false;
			}
		}
	}
		
	public void Coinx2PowerUp(float x2CoinDuration){ 
		Coinx2Active = true;
		if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
			// The length comes from DoubleCoinLength, or 10 seconds when that key is absent.
			x2CoinCountdown = PlayerPrefs.GetInt ("DoubleCoinLength");
		} else {
			x2CoinCountdown = 10;
		}
		RadialProgressBar.SetActive (true);
		theLevel9996RPB.Coinx2Power = true;
		// With the shield countdown at zero, the Update call below makes any running shield's
		// expiry branch fire, since 0 minus deltaTime is at most 0. That branch hides the shield
		// object, restores the Player tag and clears its flag. The flags are also cleared directly
		// afterwards.
		NormalShieldCountdown = 0;
		GoldenShieldCountdown = 0;
		Update ();
		goldenShieldPowerActive = false;
		shieldPowerActive = false;
	}

	public void ShieldPowerUp(float shieldDuration){
		shieldPowerActive = true;
		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;
		}
		RadialProgressBar.SetActive (true);
		theLevel9996RPB.ShieldPower = true;
		// Zeroing x2CoinCountdown makes a running double-coin effect expire in the Update call
		// below, unless a revive is in progress.
		x2CoinCountdown = 0;
		GoldenShieldCountdown = 0;
		Update ();
		// The golden branch reads NormalShieldCountdown, which was just refilled, so it does not
		// expire inside Update. The golden shield is therefore switched off directly here.
		goldenShieldPowerActive = false;
		playerGoldenShield.SetActive (false);
		theLevel9996RPB.GoldenShieldPower = false;
		Coinx2Active = false;
	}

	public void goldenShieldPowerUp(float goldenShieldDuration){
		goldenShieldPowerActive = true;
		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;
		}
		RadialProgressBar.SetActive (true);
		theLevel9996RPB.GoldenShieldPower = true;
		x2CoinCountdown = 0;
		// During this Update call the blue shield branch also sees the refilled countdown, so it
		// does not expire. The lines after it clear the blue shield by hand.
		Update ();
		shieldPowerActive = false;
		playerBlueShield.SetActive (false);
		theLevel9996RPB.ShieldPower = false;
		Coinx2Active = false;
	}

	public void coinSpinnerPowerUp(float coinSpinnerDuration){
		// GetInt returns 0 for a missing key, so the first pickup stores 1. Each later pickup adds
		// one up to 3, and a stored value of 3 or more is left unchanged.
		ActivationCoinSpinner = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
		if (ActivationCoinSpinner == 2) {
			ActivationCoinSpinner = 3;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);
		} else if (ActivationCoinSpinner == 1) {
			ActivationCoinSpinner = 2;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);
		} else if (ActivationCoinSpinner == 0) {
			ActivationCoinSpinner = 1;
			PlayerPrefs.SetInt ("ActivatedCoinSpinner", ActivationCoinSpinner);
		}

		// Coins, score and the sending scene's name are saved before the load, because LoadScene
		// with a name replaces the current scene and its objects.
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel9996LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", theendless9996ScoreManager.scoreCount);
		string nameOfScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("SentFromScene", nameOfScene);
		SceneManager.LoadScene ("Moon");
	}

	public void HeavensCoinPowerUp(float heavensCoinDuration){
		// Uses the same counter scheme as the coin spinner under its own key, counting from 0 up
		// to 6. A stored value of 6 or more is left unchanged.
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

		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel9996LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", theendless9996ScoreManager.scoreCount);
		string nameOfScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("SentFromScene", nameOfScene);
		SceneManager.LoadScene ("Unicorn");
	}
}
