/*
 * Runs timed player power-ups: each PowerUp method starts an effect, and Update counts its timer
 * down every frame and tears the effect down at zero. The x2-coin, normal-shield and golden-shield
 * effects exclude each other, so starting one zeroes the other timers and calls Update at once,
 * which ends a running x2 or normal shield inside that same call. Level1RPB reads the countdowns
 * and flags set here to draw RadialProgressBar. The coin-spinner path stores progress in
 * PlayerPrefs and loads the Moon scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Level1PowerUpManager : MonoBehaviour {
	public bool boughtGoldenShield;

	public Level1LevelManager theLevel1LevelManager;
	public Level1PlayerController theLevel1Player;
	public oneScoreManager theoneScoreManager;
	public CameraFollow theCamera;
	public Level1RPB theLevel1RPB;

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
    public GameObject playerBlueShield;
	public int ActivationCoinSpinner;
	// Use this for initialization
	void Start () {
		RadialProgressBar.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		if (Coinx2Active) {
			x2CoinCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel1RPB.Coinx2Power = true;

			if (x2CoinCountdown <= 0) {
				Coinx2Active = false;
				theLevel1RPB.Coinx2Power = false;
				theLevel1RPB.currentAmount = 100;
				RadialProgressBar.SetActive (false);
			}
		}
		if (shieldPowerActive) {
				

			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive (true);
			theLevel1RPB.ShieldPower = true;
           playerBlueShield.SetActive (true);
			// Both exits below restore the "Player" tag.
			theLevel1Player.tag = "BlueShieldMode";




			// A revive ends the shield at once, whatever time is left.
			if (theLevel1LevelManager.Reviving) {
				playerBlueShield.SetActive (false);
				theLevel1Player.tag = "Player";
				theLevel1RPB.ShieldPower = false;

				theLevel1RPB.currentAmount = 100;
				RadialProgressBar.SetActive (false);
            shieldPowerActive = false;
			}

			if (NormalShieldCountdown <= 0) {


				playerBlueShield.SetActive (false);
				theLevel1Player.tag = "Player";
				theLevel1RPB.ShieldPower = false;

				theLevel1RPB.currentAmount = 100;
				RadialProgressBar.SetActive (false);
            shieldPowerActive = false;
			}

		}
			else if (coinSpinnerPowerActive) {
			// Reached only when no normal shield is active; nothing in this class sets
			// coinSpinnerPowerActive.
			PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel1LevelManager.coinCount);
			


			SceneManager.LoadScene ("Moon");


		}

	}

	public void Coinx2PowerUp(float x2CoinDuration){
		theoneScoreManager.sliderTrigger = true;
		Coinx2Active = true;
		x2CoinCountdown = x2CoinDuration;
		RadialProgressBar.SetActive (true);
		theLevel1RPB.Coinx2Power = true;


		NormalShieldCountdown = 0;
		GoldenShieldCountdown = 0;
		// With the shield timer zeroed, this pass runs the shield teardown now rather than next
		// frame; it also takes one deltaTime off the new x2 timer.
		Update ();
		goldenShieldPowerActive = false;
		shieldPowerActive = false;
	}

	public void ShieldPowerUp(float shieldDuration){


		theoneScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
		NormalShieldCountdown = shieldDuration;
		RadialProgressBar.SetActive (true);
		theLevel1RPB.ShieldPower = true;


		x2CoinCountdown = 0;
		GoldenShieldCountdown = 0;
		Update ();
		goldenShieldPowerActive = false;
		Coinx2Active = false;
	}
	/// <summary>
	/// Unlike the other two, this leaves sliderTrigger alone, and Update has no golden branch to
	/// count GoldenShieldCountdown down.
	/// </summary>
	public void goldenShieldPowerUp(float goldenShieldDuration){

		goldenShieldPowerActive = true;
		GoldenShieldCountdown = goldenShieldDuration;
		RadialProgressBar.SetActive (true);
		theLevel1RPB.goldenShieldPower = true;

		NormalShieldCountdown = 0;
		x2CoinCountdown = 0;
		Update ();
		shieldPowerActive = false;
		Coinx2Active = false;
	}
	/// <summary>
	/// Only records the flag and duration, which Update does not read.
	/// </summary>
	public void magnetPowerUp(float magnetDuration){
		magnetPowerActive = true;
		MagnetCountdown = magnetDuration;

	}
	public void coinSpinnerPowerUp(float coinSpinnerDuration){
		// Counts uses up to 3: 0 becomes 1, 1 becomes 2 and 2 becomes 3, while 3 or any other
		// value is left as is. A missing key reads as 0.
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
		// Written before LoadScene replaces the current scene.
		PlayerPrefs.SetInt ("Level3TempoCoinCount", theLevel1LevelManager.coinCount);
		PlayerPrefs.SetFloat ("Level3TempoScoreCount", theoneScoreManager.scoreCount);
		string CurrentScene = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("SentFromScene", CurrentScene);
		SceneManager.LoadScene ("Moon");

	}
}
