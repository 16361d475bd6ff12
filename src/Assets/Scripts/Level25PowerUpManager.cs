/*
 * Runs the timed power-ups of this level and the two power-ups that leave it for another scene.
 * Each timed power-up method sets an active flag and a countdown in seconds, and Update lowers
 * that countdown by the frame time until it runs out. When a countdown ends, Update hides the
 * power-up's visuals, puts the player's tag back to "Player" and refills the radial bar's amount.
 * Double coins, blue shield and golden shield cancel each other: the method that starts one zeroes
 * the other countdowns and then calls Update, so the expiry code tidies up the power-up being
 * replaced. Coin spinner and heavens coin instead raise a counter in PlayerPrefs, save the run's
 * coins, score and scene name, and load a new scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level25PowerUpManager : MonoBehaviour {

	public GameObject MagnetField;

	public bool boughtGoldenShield;
	public Level25LevelManager theLevel25LevelManager;

	public Level25PlayerController theLevel25Player;

	public two25ScoreManager thetwo25ScoreManager;

	public CameraFollow theCamera;

	public Level25RPB theLevel25RPB;


	public GameObject RadialProgressBar;



	public bool Coinx2Active;
	public float x2CoinCountdown;
	/// <summary>
	/// Seconds left on whichever shield is active; both the blue and the golden shield code count
	/// down this one field.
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
		// The bar stays hidden until a timed power-up turns it on.
		RadialProgressBar.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

		if (Coinx2Active) {
			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);

			theLevel25RPB.Coinx2Power = true;

			if (x2CoinCountdown <= 0) {
				Coinx2Active = false;

				theLevel25RPB.Coinx2Power = false;

				// Refills the bar to its full value so it starts full next time: a stored length
				// of 8 gives 80, the same as the divisor the bar uses, so the fill reads 80 / 80 =
				// 1.
				if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
					theLevel25RPB.currentAmount = PlayerPrefs.GetInt ("DoubleCoinLength") * 10;
				} else {
					theLevel25RPB.currentAmount = 100f;

				}
					


				RadialProgressBar.SetActive (false);
			
			}

		}


		if (shieldPowerActive) {

			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);

			theLevel25RPB.ShieldPower = true;

			playerBlueShield.SetActive(true);

			// The tag is set again every frame while the shield lasts; while the level is
			// reviving, the shield ends at once instead of waiting for the countdown.
			theLevel25Player.tag = "BlueShieldMode";
			if (theLevel25LevelManager.Reviving) {
				
				playerBlueShield.SetActive(false);

				theLevel25Player.tag = "Player";

				theLevel25RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel25RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel25RPB.currentAmount = 100f;

				}

				RadialProgressBar.SetActive (false);

				shieldPowerActive = false;

			}
			if (NormalShieldCountdown <= 0) {
				
				playerBlueShield.SetActive(false);

				theLevel25Player.tag = "Player";

				theLevel25RPB.ShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel25RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel25RPB.currentAmount = 100f;

				}

				RadialProgressBar.SetActive (false);

				shieldPowerActive = false;



			}




		} 

		// This runs after the blue shield code, so in a frame where both flags are set the tag
		// ends as "GodMood".
		if (goldenShieldPowerActive) {

			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);

			theLevel25RPB.GoldenShieldPower = true;

			playerGoldenShield.SetActive(true);

			theLevel25Player.tag = "GodMood";
			if (theLevel25LevelManager.Reviving) {
				
				playerGoldenShield.SetActive(false);

				theLevel25Player.tag = "Player";

				theLevel25RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel25RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel25RPB.currentAmount = 100f;

				}

				RadialProgressBar.SetActive (false);

				goldenShieldPowerActive = false;

			}
			if (NormalShieldCountdown <= 0) {

				playerGoldenShield.SetActive(false);

				theLevel25Player.tag = "Player";

				theLevel25RPB.GoldenShieldPower = false;

				if (PlayerPrefs.HasKey ("BlueShieldLength")) {
					theLevel25RPB.currentAmount = PlayerPrefs.GetInt ("BlueShieldLength") * 10;
				} else {
					theLevel25RPB.currentAmount = 100f;

				}

				RadialProgressBar.SetActive (false);

				goldenShieldPowerActive = false;

			}
		}


		// While the coin spinner flag is set, the magnet countdown stops and the field stays as it
		// was.
		if (!coinSpinnerPowerActive && magnetPowerActive) {
			MagnetCountdown -= Time.deltaTime;
			MagnetField.gameObject.SetActive (true);
			if (MagnetCountdown <= 0) {
				MagnetField.gameObject.SetActive (false);
				magnetPowerActive = false;
			}

		}


	}

	/// <summary>
	/// Double coins last the stored "DoubleCoinLength" in seconds, or 10 when that key is missing.
	/// </summary>
	public void Coinx2PowerUp (float x2CoinDuration) {

		Coinx2Active = true;
		if (PlayerPrefs.HasKey ("DoubleCoinLength")) {
			x2CoinCountdown = PlayerPrefs.GetInt ("DoubleCoinLength");
		} else {
			x2CoinCountdown = 10;
		}
		RadialProgressBar.SetActive (true);
		theLevel25RPB.Coinx2Power = true;

		// The shield countdowns are zeroed first so that the Update call below takes the shield
		// expiry path.
		NormalShieldCountdown = 0f;
		GoldenShieldCountdown = 0f;

		// Update has to run before the flags are cleared: with the flags still set, the shield
		// code sees a zero countdown and hides the shield objects, restores the tag and resets the
		// bar. With the flags cleared first, that code would be skipped.
		Update ();

		goldenShieldPowerActive = false;
		shieldPowerActive = false;



	}

	/// <summary>
	/// Starts the blue shield for the stored "BlueShieldLength" seconds, or 10, and sets the score
	/// manager's slider trigger.
	/// </summary>
	public void ShieldPowerUp (float shieldDuration) {


		thetwo25ScoreManager.sliderTrigger = true;


		shieldPowerActive = true;

		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;

		}
		RadialProgressBar.SetActive (true);
		theLevel25RPB.ShieldPower = true;


		x2CoinCountdown = 0f;
		GoldenShieldCountdown = 0f;
		// Because x2CoinCountdown is now 0, this call ends double coins. It does not end a golden
		// shield, because the shared shield countdown was just refilled, so the golden shield is
		// turned off by hand below.
		Update ();
	
		goldenShieldPowerActive = false;
		playerGoldenShield.SetActive(false);
		theLevel25RPB.GoldenShieldPower = false;
		Coinx2Active = false;
	}

	/// <summary>
	/// Starts the golden shield using the blue shield's stored length and the same shared
	/// countdown.
	/// </summary>
	public void goldenShieldPowerUp (float goldenShieldDuration) {

		goldenShieldPowerActive = true;



		thetwo25ScoreManager.sliderTrigger = true;


		if (PlayerPrefs.HasKey ("BlueShieldLength")) {
			NormalShieldCountdown = PlayerPrefs.GetInt ("BlueShieldLength");
		} else {
			NormalShieldCountdown = 10;

		}


		RadialProgressBar.SetActive (true);
		theLevel25RPB.GoldenShieldPower = true;



		x2CoinCountdown = 0f;

		// This call ends double coins. The blue shield is switched off by hand below because the
		// shared countdown is no longer zero.
		Update ();

		shieldPowerActive = false;
		playerBlueShield.SetActive(false);
		theLevel25RPB.ShieldPower = false;
		Coinx2Active = false;
	}



	/// <summary>
	/// Unlike the other timed power-ups, the magnet takes its time from the argument and not from
	/// PlayerPrefs.
	/// </summary>
	public void magnetPowerUp (float magnetDuration) {


		magnetPowerActive = true;
	
		MagnetCountdown = magnetDuration;




	}


	/// <summary>
	/// Raises the "ActivatedCoinSpinner" counter one step, 0 to 1 to 2 to 3, and stops there. A
	/// missing key reads as 0, and a value outside 0 to 2 is left unchanged.
	/// </summary>
	public void coinSpinnerPowerUp (float coinSpinnerDuration) {
		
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




		// Coins, score and this scene's name are saved before the load, because loading "Moon"
		// replaces this scene and its objects.
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel25LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", thetwo25ScoreManager.scoreCount);

		string ReturnScene = SceneManager.GetActiveScene ().name;

		PlayerPrefs.SetString ("SentFromScene", ReturnScene);

		SceneManager.LoadScene ("Moon");







	}

	/// <summary>
	/// Works like the coin spinner, but the counter goes from 0 up to 6 and the scene loaded is
	/// "Unicorn".
	/// </summary>
	public void HeavensCoinPowerUp (float heavensCoinDuration) {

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
			

		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel25LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", thetwo25ScoreManager.scoreCount);

		string ReturnScene = SceneManager.GetActiveScene ().name;



		PlayerPrefs.SetString ("SentFromScene", ReturnScene);

		SceneManager.LoadScene ("Unicorn");






	}



}
