/*
 * Times the double-coin, blue shield and golden shield power-ups every frame, showing one shared
 * radial progress bar while any runs and changing the player's tag to mark shield modes. Each
 * activation method sets its countdown from a saved PlayerPrefs length, or 10 seconds if none is
 * saved. It then cancels the other timed power-ups and calls Update once at once. A level-manager
 * revive pauses the double-coin timer but ends either shield. The coin spinner and heavens coin
 * power-ups instead save the coin and score counts and the current scene name, then load another
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SEMPowerUpManager : MonoBehaviour {

	public bool boughtGoldenShield;

	public SEMLevelManager theSEMLevelManager;
	public SEMScoreManager theSEMScoreManager;
	public SEMPlayerController theSEMPlayer;
	public CameraFollow theCamera;
	public SEMRPB theSEMRPB;

	public GameObject RadialProgressBar;

	public bool Coinx2Active;
	public float x2CoinCountdown;
	/// <summary>
	/// Counts down both the blue and the golden shield; no method here decreases
	/// GoldenShieldCountdown.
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

	void Start ()
	{
		RadialProgressBar.SetActive(false);
	}

	void Update ()
	{
		// Unlike the shields, the double-coin timer only pauses during a revive, so it keeps its
		// remaining time.
		if (Coinx2Active == true)
		{
			if (theSEMLevelManager.Reviving == false)
			{
				x2CoinCountdown -= Time.deltaTime;
				RadialProgressBar.SetActive(true);
				theSEMRPB.Coinx2Power = true;
				if (x2CoinCountdown <= 0f)
				{
					Coinx2Active = false;
					theSEMRPB.Coinx2Power = false;
					// Resets the bar's fill for the next use to ten times the saved length: a
					// length of 8 gives 80, and no saved key gives 100.
					if (PlayerPrefs.HasKey("DoubleCoinLength"))
						theSEMRPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength")*10;
					else
						theSEMRPB.currentAmount = 10f*10;
					RadialProgressBar.SetActive(false);
				}
			}
		}

		// Sets the shield visuals and the tag again on every frame while the shield lasts.
		if (shieldPowerActive == true)
		{
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theSEMRPB.ShieldPower = true;
			playerBlueShield.SetActive(true);
			theSEMPlayer.tag = "BlueShieldMode";

			// A revive ends the blue shield at once, whatever time is left on it.
			if (theSEMLevelManager.Reviving == true)
			{
				playerBlueShield.SetActive(false);
				theSEMPlayer.tag = "Player";
				theSEMRPB.ShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
					theSEMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				else
					theSEMRPB.currentAmount = 10f*10;
				RadialProgressBar.SetActive(false);
				shieldPowerActive = false;
			}
			
			if (NormalShieldCountdown <= 0f)
			{
				playerBlueShield.SetActive(false);
				theSEMPlayer.tag = "Player";
				theSEMRPB.ShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
					theSEMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				else
					theSEMRPB.currentAmount = 10f*10;
				RadialProgressBar.SetActive(false);
				shieldPowerActive = false;
			}
		}

		// The golden shield shares NormalShieldCountdown and the BlueShieldLength key with the
		// blue shield.
		if (goldenShieldPowerActive == true)
		{
			NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theSEMRPB.GoldenShieldPower = true;
			playerGoldenShield.SetActive(true);
			theSEMPlayer.tag = "GodMood";

			if (theSEMLevelManager.Reviving == true)
			{
				playerGoldenShield.SetActive(false);
				theSEMPlayer.tag = "Player";
				theSEMRPB.GoldenShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
					theSEMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				else
					theSEMRPB.currentAmount = 10f*10;
				RadialProgressBar.SetActive(false);
				goldenShieldPowerActive = false;
			}
			
			if (NormalShieldCountdown <= 0f)
			{
				playerGoldenShield.SetActive(false);
				theSEMPlayer.tag = "Player";
				theSEMRPB.GoldenShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
					theSEMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength")*10;
				else
					theSEMRPB.currentAmount = 10f*10;
				RadialProgressBar.SetActive(false);
				goldenShieldPowerActive = false;
			}
		}
	}

	public void Coinx2PowerUp (float x2CoinDuration)
	{
		if (PlayerPrefs.GetInt("LevelSelector") == 2 || PlayerPrefs.GetInt("LevelSelector") == 12)
		{
			theSEMScoreManager.sliderTrigger = true;
		}
		
		Coinx2Active = true;
		if (PlayerPrefs.HasKey("DoubleCoinLength"))
			x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
		else
			x2CoinCountdown = 10f;
		RadialProgressBar.SetActive(true);
		theSEMRPB.Coinx2Power = true;

		// With the shield countdowns at zero, the Update call below runs the expiry branch of any
		// active shield. That hides the shield and sets the tag back to "Player".
		NormalShieldCountdown = 0f;
		GoldenShieldCountdown = 0f;
		Update();

		// Clears both shield flags after Update, so neither shield stays active past this call.
		goldenShieldPowerActive = false;
		shieldPowerActive = false;
	}

	public void ShieldPowerUp (float shieldDuration)
	{
		if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
		{
			theSEMScoreManager.sliderTrigger = true;
		}
		
		shieldPowerActive = true;
		if (PlayerPrefs.HasKey("BlueShieldLength"))
			NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
		else
			NormalShieldCountdown = 10f;
		RadialProgressBar.SetActive(true);
		theSEMRPB.ShieldPower = true;

		// Zeroing x2CoinCountdown lets the Update call end a running double-coin, except during a
		// revive, which pauses it. Coinx2Active is cleared below in either case.
		x2CoinCountdown = 0f;
		GoldenShieldCountdown = 0f;
		Update();

		// NormalShieldCountdown was just refilled, so Update cannot expire a running golden
		// shield. It is switched off by hand here.
		goldenShieldPowerActive = false;
		playerGoldenShield.SetActive(false);
		theSEMRPB.GoldenShieldPower = false;
		Coinx2Active = false;
	}

	public void goldenShieldPowerUp (float goldenShieldDuration)
	{
		goldenShieldPowerActive = true;
		if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
		{
			theSEMScoreManager.sliderTrigger = true;
		}
		if (PlayerPrefs.HasKey("BlueShieldLength"))
			NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
		else
			NormalShieldCountdown = 10f;
		RadialProgressBar.SetActive(true);
		theSEMRPB.GoldenShieldPower = true;

		x2CoinCountdown = 0f;
		// A running blue shield shares the countdown that was just refilled, so it is switched off
		// by hand after Update.
		Update();

		shieldPowerActive = false;
		playerBlueShield.SetActive(false);
		theSEMRPB.ShieldPower = false;
		Coinx2Active = false;
	}

	

	public void coinSpinnerPowerUp (float coinSpinnerDuration)
	{
		// Keeps a running count of activations in PlayerPrefs.
		PlayerPrefs.SetInt("ActivatedCoinSpinner", PlayerPrefs.GetInt("ActivatedCoinSpinner") + 1);

		// Stores the current coin and score totals and the active scene's name before the scene
		// change below replaces this scene.
		PlayerPrefs.SetInt("Level3TempoCoinCount", theSEMLevelManager.coinCount);
		PlayerPrefs.SetFloat("Level3TempoScoreCount", theSEMScoreManager.scoreCount);

		string nextTimeSceneName = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("SentFromScene", nextTimeSceneName);

		SceneManager.LoadScene("Moon");

	}
	/// <summary>
	/// Works like coinSpinnerPowerUp but uses its own activation counter and loads the "Unicorn"
	/// scene.
	/// </summary>
	public void HeavensCoinPowerUp (float heavensCoinDuration)
	{
		PlayerPrefs.SetInt("ActivatedHeavensCoin", PlayerPrefs.GetInt("ActivatedHeavensCoin") + 1);

		PlayerPrefs.SetInt("Level3TempoCoinCount", theSEMLevelManager.coinCount);
		PlayerPrefs.SetFloat("Level3TempoScoreCount", theSEMScoreManager.scoreCount);

		string nextTimeSceneName = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("SentFromScene", nextTimeSceneName);

		SceneManager.LoadScene("Unicorn");
	}
}
