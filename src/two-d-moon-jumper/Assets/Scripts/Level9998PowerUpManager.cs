/*
 * Runs the level's timed power-ups. Double coins, blue shield and golden shield each count down in
 * Update, where they also drive the radial progress bar through the Level9998RPB flags and set the
 * player's tag. The shields end at zero or as soon as the level manager is reviving, while the
 * double-coin timer only pauses during a revive. Each activation method sets one countdown from a
 * saved length, zeroes the others and calls Update at once, so any running power-up expires before
 * the new one takes over. Coin spinner and heavens coin instead bump a saved use counter, save the
 * coins, score and scene name, and load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level9998PowerUpManager : MonoBehaviour {

	public bool boughtGoldenShield;

	public Level9998LevelManager theLevel9998LevelManager;
	public endless9998ScoreManager theendless9998ScoreManager;
    public Level9998PlayerController theLevel9998Player;
    public CameraFollow theCamera;
	public Level9998RPB theLevel9998RPB;

	public GameObject RadialProgressBar;

	public bool Coinx2Active;
	/// <summary>
	/// Countdown in seconds, taken from "DoubleCoinLength" or 10 when that key is absent.
	/// </summary>
	public float x2CoinCountdown;

	/// <summary>
	/// Update runs both the blue and the golden shield off this one countdown, while
	/// GoldenShieldCountdown is only ever set to zero in this class.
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

	/// <summary>
	/// These mirror the PlayerPrefs use counters, which stop rising at 3 and 6.
	/// </summary>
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

		// The whole branch is skipped while reviving, so the timer stands still rather than
		// ending.
		if (Coinx2Active && !theLevel9998LevelManager.Reviving) {
			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9998RPB.Coinx2Power = true;

			if (x2CoinCountdown <= 0) {

				Coinx2Active = false;

				theLevel9998RPB.Coinx2Power = false;

				// On expiry the bar amount is refilled to the saved length times 10 (10 s gives
				// 100), the same scale Level9998RPB divides by, so the next use starts from a full
				// bar.
				if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
					theLevel9998RPB.currentAmount = (PlayerPrefs.GetInt ("DoubleCoinLength")) * 10;
				} else {
					theLevel9998RPB.currentAmount = 100;
				}

				RadialProgressBar.SetActive (false);

			}

		}

		if (shieldPowerActive) {
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9998RPB.ShieldPower = true;

			playerBlueShield.SetActive (true);
            theLevel9998Player.tag = "BlueShieldMode";

			// A revive cancels the shield at once, taking the same steps as expiry.
			if (theLevel9998LevelManager.Reviving) {

				playerBlueShield.SetActive (false);
                theLevel9998Player.tag = "Player";

				theLevel9998RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9998RPB.currentAmount = (PlayerPrefs.GetInt ("BlueShieldLength")) * 10;
				} else {
					theLevel9998RPB.currentAmount = 100;
				}

				RadialProgressBar.SetActive (false);

				shieldPowerActive = false;

			}

			if (NormalShieldCountdown <= 0) {

				playerBlueShield.SetActive (false);
                theLevel9998Player.tag = "Player";

				theLevel9998RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9998RPB.currentAmount = (PlayerPrefs.GetInt ("BlueShieldLength")) * 10;
				} else {
					theLevel9998RPB.currentAmount = 100;
				}
				
				RadialProgressBar.SetActive (false);

				shieldPowerActive = false;

			}

		}

		// The golden shield reads NormalShieldCountdown and "BlueShieldLength" just as the blue
		// one does, and tags the player "GodMood" in place of "BlueShieldMode".
		if (goldenShieldPowerActive) {
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel9998RPB.GoldenShieldPower = true;

			playerGoldenShield.SetActive (true);

            theLevel9998Player.tag = "GodMood";

			if (theLevel9998LevelManager.Reviving) {

				playerGoldenShield.SetActive (false);

                theLevel9998Player.tag = "Player";

				theLevel9998RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9998RPB.currentAmount = (PlayerPrefs.GetInt ("BlueShieldLength")) * 10;
				} else {
					theLevel9998RPB.currentAmount = 100;
				}

				RadialProgressBar.SetActive (false);

				goldenShieldPowerActive = false;

			}
			
			if (NormalShieldCountdown <= 0) {
				
				playerGoldenShield.SetActive (false);

                theLevel9998Player.tag = "Player";

				theLevel9998RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel9998RPB.currentAmount = (PlayerPrefs.GetInt ("BlueShieldLength")) * 10;
				} else {
					theLevel9998RPB.currentAmount = 100;
				}
				
				RadialProgressBar.SetActive (false);

				goldenShieldPowerActive = false;

			}

		} else if (coinSpinnerPowerActive) {
			

		} 

	}

	public void Coinx2PowerUp(float x2CoinDuration) {

		Coinx2Active = true;

		if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
			x2CoinCountdown = PlayerPrefs.GetInt ("DoubleCoinLength");
		} else {
			x2CoinCountdown = 10;
		}

		RadialProgressBar.SetActive (true);

		theLevel9998RPB.Coinx2Power = true;

		// Zeroing the shield countdowns and then calling Update makes an active shield take its
		// expiry branch in this call, hiding the shield and resetting the tag to "Player". That
		// branch also hides the bar, which the double-coin branch shows again on the next frame.
		NormalShieldCountdown = 0;
		GoldenShieldCountdown = 0;

		Update ();

		goldenShieldPowerActive = false;
		shieldPowerActive = false;

	}

	public void ShieldPowerUp(float shieldDuration) {

		shieldPowerActive = true;

		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;
		}

		RadialProgressBar.SetActive (true);

		theLevel9998RPB.ShieldPower = true;

		// With x2CoinCountdown at 0, the double-coin branch expires inside the Update call below.
		x2CoinCountdown = 0;
		GoldenShieldCountdown = 0;

		Update ();

		// The golden branch does not expire inside Update, because it reads the countdown that was
		// just refilled, so it is switched off here by hand.
		goldenShieldPowerActive = false;
		playerGoldenShield.SetActive (false);
		theLevel9998RPB.GoldenShieldPower = false;
		Coinx2Active = false;

	}	

	public void goldenShieldPowerUp(float goldenShieldDuration) {
		
		goldenShieldPowerActive = true;
		
		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;
		}
		
		RadialProgressBar.SetActive (true);
		
		theLevel9998RPB.GoldenShieldPower = true;
		
		x2CoinCountdown = 0;
		
		Update ();
		
		// The blue shield shares the refilled countdown as well, so it is likewise turned off by
		// hand after Update.
		shieldPowerActive = false;
		playerBlueShield.SetActive (false);
		theLevel9998RPB.ShieldPower = false;
		Coinx2Active = false;
		
	}

	public void coinSpinnerPowerUp(float coinSpinnerDuration) {

        // GetInt gives 0 for a missing key, so the first use moves the counter 0→1, then 2 and 3.
        // Any value outside 0–2 is left as it is.
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");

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

		// The coin count, score and current scene name are stored before the scene change so the
		// scene loaded next can restore them and tell where the player came from.
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel9998LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", theendless9998ScoreManager.scoreCount);

		string sentFromScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("SentFromScene", sentFromScene);

		SceneManager.LoadScene ("Moon");

	}

	public void HeavensCoinPowerUp(float heavensCoinDuration) {

		// This is the same stepping as the coin spinner, but the counter runs 0→1 up to a cap of
		// 6.
		ActivationHeavensCoin = PlayerPrefs.GetInt("ActivatedHeavensCoin");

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

		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel9998LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", theendless9998ScoreManager.scoreCount);

		string sentFromScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("SentFromScene", sentFromScene);

		SceneManager.LoadScene ("Unicorn");

	}

}
