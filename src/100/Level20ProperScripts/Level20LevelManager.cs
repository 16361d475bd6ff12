/*
 * Runs a level's coin total, pause and resume, music switching, and the death-and-revive cycle.
 * Update drives the timers each frame: a short explosion timer, a ten-second death countdown that
 * ends by saving progress to PlayerPrefs and loading a game-over scene, the shield animation
 * during a revive, and a three-second grace tag afterwards. onDeath starts the cycle. A revive
 * arrives through Respawn from one of three places: the automatic path in Update, the rewarded-ad
 * callback, or the pause menu's token revive. RespawnCo then moves the player and restores the
 * bosses. Pausing halves the active music volume, and ResumeGame doubles it back before a
 * countdown restores time.
 */
using System.Collections; using System.Collections.Generic; 
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level20LevelManager : MonoBehaviour {

	
	public float waitToRespawn;
	public Level20PlayerController theLevel20Player;
	public Level20PowerUpManager theLevel20PowerUpManager;
	public twentyPlatformGen thetwentyPlatformGen;
	public twentyScoreManager thetwentyScoreManager;

	public GameObject theMainPlayer;

	public int coinCount;
	public int coinHolder;
	public bool respawnCoActive;
	public bool adRevive;
	public bool Reviving;
	public Vector3 respawnPosition;
	public float onDeathCountDown = 3;

	public bool activateUnicorn;
	public bool activateMoon;
	public float UnicornCountDown;
	public float MoonCountDown;

	public GameObject onDeathScreen;
	public bool onDeathActive;
	public Text coinText;

	public bool deathing;

	public int coinsForObj;
	public bool objOne;
	public bool objTwo;
	public bool objThree;

	public int firstOrb;
	public int secondOrb;
	public int thirdOrb;

	public Slider slider;

	public int fromTheMooncoinCount;
	public int previousTempoCoinCount;

	public int activateCoinSpinnerBefore;

	public GameObject thePauseScreen;
	public float count;
	public Text Resumptiontext;
	public GameObject theBossV1;
	public GameObject theBossV2;

	public GameObject deathSplosion;
	public Animator deathAnim;
	public float deathTimer;

	/// <summary>
	/// When RespawnCo sets this, Update keeps the player tagged GodMood until cameFromRevivingTimer
	/// runs out, then picks the tag from the active shield power-up.
	/// </summary>
	public bool cameFromReviving;
	public float cameFromRevivingTimer;

	public Slider sliderCountdown;

	public float respawnTiming;
	public Animator animShieldOfDeath;

	public float shieldOfDeathTiming;

	public Text TokenCounterText;
	/// <summary>
	/// Revives used so far, read from the NoOfRevive preference; each revive costs 20 + 20 × this
	/// in tokens, so 20, 40 and 60 for the first three.
	/// </summary>
	public  int noOfRevive;
	public GameObject ShieldOfDeath;
	public GameObject ReviveWithAds;

	public bool sliderMax;
	public bool coIsRunning;
	public bool reviveAgainWithAds;

	public bool beSafeUnSub;

	public AudioSource coinSound;
	public AudioSource doubleCoinSound;
	public AudioSource deathSplosionSound;
	public AudioSource shieldOfDeathSound;
	public AudioSource countodowno;
	public AudioSource backSound;
	public bool playingSoundOnce;
	public AudioSource Muzik;
	public AudioSource bossMuzik;

	/// <summary>
	/// backOnce stops a repeated Escape from halving the music again before ResumeGame clears it.
	/// </summary>
	public bool backOnce;
	public bool bossOnce;

	public void pauseWithBack()
	{
		if (!backOnce)
		{
			Time.timeScale = 0f;
			countodowno.Stop();
			playSoundOnce();
			// The boss track counts as playing once bossAppearTiming reaches zero; ResumeGame uses
			// the same test, so the halving and the doubling land on the same track.
			if (thetwentyPlatformGen.bossAppearTiming <= 0)
			{
				bossMuzik.volume = bossMuzik.volume / 2;
			}
			else
			{
				Muzik.volume = Muzik.volume / 2;
			}
			thePauseScreen.SetActive(true);
			theLevel20Player.canMove = false;
		}
		backOnce = true;
	}

	/// <summary>
	/// Plays backSound only on the first call, until ResumeGame clears playingSoundOnce.
	/// </summary>
	public void playSoundOnce()
	{
		if (!playingSoundOnce)
		{
			backSound.Play();
		}
		playingSoundOnce = true;
	}

	/// <summary>
	/// Update calls this on every frame of the boss phase; bossOnce makes the swap from Muzik to
	/// bossMuzik happen just once.
	/// </summary>
	public void bossMusicChange()
	{
		if (!bossOnce)
		{
			bossMuzik.Play();
			Muzik.Stop();
		}
		bossOnce = true;
	}

	void Start()
	{
		Time.timeScale = 1f;
		Advertisement.Initialize("YOUR_GAME_ID");
		coinText.text = " " + coinCount;
		activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
		// When the ActivatedCoinSpinner preference is 1 or more, the coin total carries over from
		// two saved counts (15 + 7 gives 22); the death countdown later resets all three keys to
		// 0.
		if (activateCoinSpinnerBefore >= 1)
		{
			fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
			coinCount = fromTheMooncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}
	}

	void Update()
	{
		if (thetwentyPlatformGen.bossAppearTiming <= 0)
		{
			bossMusicChange();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pauseWithBack();
		}
		string endthLevel = SceneManager.GetActiveScene().name;
		// The explosion object follows the player every frame so it appears where the player died,
		// and it is shown only while onDeathActive.
		deathSplosion.transform.position = theLevel20Player.transform.position;
		deathSplosion.transform.rotation = theLevel20Player.transform.rotation;
		deathSplosion.transform.localScale = new Vector3(3f,3f,3f);
		if (!onDeathActive)
		{
			deathSplosion.SetActive(false);
		}
		// Once sliderMax is set, the success scene is requested on every frame until it loads.
		if (sliderMax)
		{
			SceneManager.LoadScene("Success Game Over");
		}
		if (onDeathActive)
		{
			onDeathCountDown -= Time.deltaTime;
			sliderCountdown.value = onDeathCountDown;
			deathing = true;
			if (deathTimer >= 0)
			{
				deathTimer -= Time.deltaTime;
			}
			// After the 0.8 s explosion, a player with EnergyVinny set and no revives used is
			// revived at once, without the death screen; onDeathActive is cleared first so neither
			// this path nor the countdown runs again.
			if (deathTimer <= 0)
			{
				deathSplosion.SetActive(false);
				if (theLevel20Player.EnergyVinny && noOfRevive < 1)
				{
					onDeathActive = false;
					Respawn();
				}
			}
			// Countdown expired: save coins and score, clear the carried-over coin and shield
			// keys, then pick the ending scene from objThree.
			if (onDeathCountDown <= 0f)
			{
				PlayerPrefs.SetInt("CoinCount", coinCount);
				PlayerPrefs.SetFloat("SEGOScoreCount", thetwentyScoreManager.scoreCount);
				PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
				PlayerPrefs.SetInt("MoonCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
				PlayerPrefs.SetInt("NumberthShield", 0);
				if (objThree)
				{
					thirdOrb = 3;
					PlayerPrefs.SetInt("OrbNumber", thirdOrb);
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", endthLevel);
					PlayerPrefs.SetInt("Level20OrbNumber", 3);
					SceneManager.LoadScene("Success Game Over");
				}
				else
				{
					PlayerPrefs.SetString("EndthLevel", endthLevel);
					// A stored Level20OrbNumber of 3 is kept; lower values are reset to 0.
					if (PlayerPrefs.GetInt("Level20OrbNumber") < 3)
					{
						PlayerPrefs.SetInt("Level20OrbNumber", 0);
					}
					PlayerPrefs.SetInt("OrbNumber", 0);
					SceneManager.LoadScene("Game Over");
				}
			}

		}
		if (Reviving)
		{
			// respawnTiming starts at 2 in RespawnCo and sets the shield animation speed, so the
			// animation slows as the value falls: speed 1 after one second, 0 after two.
			respawnTiming -= Time.deltaTime;
			animShieldOfDeath.speed = respawnTiming;
		}
		if (cameFromReviving)
		{
			theLevel20Player.tag = "GodMood";
			if (cameFromRevivingTimer >= 0)
			{
				cameFromRevivingTimer -= Time.deltaTime;
			}
			if (cameFromRevivingTimer <= 0)
			{
				// When only the golden shield is active, neither branch runs and the GodMood tag
				// stays.
				if (!theLevel20PowerUpManager.goldenShieldPowerActive && !theLevel20PowerUpManager.shieldPowerActive)
				{
					theLevel20Player.tag = "Player";
				}
				if (theLevel20PowerUpManager.shieldPowerActive)
				{
					theLevel20Player.tag = "BlueShieldMode";
				}
				cameFromReviving = false;
			}
		}
	}

	/// <summary>
	/// Shows the ad button if a rewarded video is ready, then hides it again if a revive was
	/// already used. It shows the death screen unless the automatic revive in Update will follow.
	/// The countdown gets 10 s and the explosion 0.8 s, and the player and both bosses are hidden.
	/// </summary>
	public void onDeath()
	{
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ReviveWithAds.SetActive(true);
		}
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		if (theLevel20Player.EnergyVinny)
		{
			if (noOfRevive < 1)
			{
				onDeathScreen.SetActive(false);
			}
			else
			{
				onDeathScreen.SetActive(true);
			}
		}
		else
		{
			onDeathScreen.SetActive(true);
		}
		if (noOfRevive >= 1)
		{
			ReviveWithAds.SetActive(false);
		}
		// Token price shown for the next revive; it matches the cost the pause menu checks.
		TokenCounterText.text = "Revive " + (20+20*noOfRevive);
		deathTimer = 0.8f;
		deathSplosion.SetActive(true);
		deathSplosionSound.Play();
		theLevel20Player.gameObject.SetActive(false);
		theBossV1.SetActive(false);
		theBossV2.SetActive(false);
		onDeathCountDown = 10f;
		onDeathActive = true;
	}

	/// <summary>
	/// coIsRunning makes this ignore calls while RespawnCo runs. The coroutine starts only if
	/// adRevive or the player's shieldMode is set; otherwise the player stays hidden.
	/// </summary>
	public void Respawn()
	{
		onDeathScreen.SetActive(false);
		if (coIsRunning)
		{
		}
		else
		{
			coIsRunning = true;
			if (adRevive || theLevel20Player.shieldMode)
			{
				StartCoroutine("RespawnCo");
			}
			else
				theLevel20Player.gameObject.SetActive(false);
		}
	}

	public void reviveWithAds()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}
	/// <summary>
	/// Both outcomes restore the music that fits the current phase; only a finished video revives,
	/// and any other result just hides the ad button.
	/// </summary>
	void HandleShowResult(ShowResult saigo)
	{
		if (saigo == ShowResult.Finished)
		{

			if (thetwentyPlatformGen.bossAppearTiming <= 0)
			{
				bossMuzik.Play();
				Muzik.Stop();
			}
			else
			{
				bossMuzik.Stop();
				Muzik.Play();
			}
			reviveAgainWithAds = true;
			deathSplosion.SetActive(false);
			onDeathActive = false;
			deathTimer = 0;
			Respawn();
		}
		else
		{
			if (thetwentyPlatformGen.bossAppearTiming <= 0)
			{
				bossMuzik.Play();
				Muzik.Stop();
			}
			else
			{
				bossMuzik.Stop();
				Muzik.Play();
			}
			ReviveWithAds.SetActive(false);
		}
	}

	/// <summary>
	/// Each press cuts 2 s off the death countdown, so five presses from 10 s end it.
	/// </summary>
	public void SkipButton()
	{
		onDeathCountDown -= 2f;
	}

	/// <summary>
	/// Records the revive in the NoOfRevive preference first, so the next revive costs 20 more
	/// tokens. The player moves to x = 0, three units above where it died (y 12 becomes 15), with
	/// gravity off and movement locked under the shield for waitToRespawn seconds. Then gravity 0.3
	/// and control return, the boss whose mode flag is set in the platform generator reappears, and
	/// a 3 s grace period begins.
	/// </summary>
	public IEnumerator RespawnCo()
	{
		respawnTiming = 2f;
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		noOfRevive = noOfRevive + 1;
		PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
		Reviving = true;
		deathing = true;
		theLevel20Player.shieldMode = false;
		respawnPosition = new Vector3(0f, theLevel20Player.transform.position.y + 3f, 0f);
		theLevel20Player.gameObject.SetActive(false);
		theLevel20Player.canMove = false;
		theLevel20Player.GetComponent<Rigidbody2D>().gravityScale = 0;
		theBossV1.SetActive(false);
		theBossV2.SetActive(false);
		onDeathScreen.SetActive(false);
		ShieldOfDeath.SetActive(true);
		shieldOfDeathSound.Play();
		theLevel20Player.transform.position = respawnPosition;
		theLevel20Player.gameObject.SetActive(true);
		yield return new WaitForSeconds(waitToRespawn);
		theLevel20Player.canMove = true;
		theLevel20Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
		ShieldOfDeath.SetActive(false);
		if (thetwentyPlatformGen.BossV1mode)
		{
			theBossV1.SetActive(true);
		}
		else if (thetwentyPlatformGen.BossV2mode)
		{
			theBossV2.SetActive(true);
		}
		cameFromReviving = true;
		cameFromRevivingTimer = 3f;

		Reviving = false;
		deathing = false;
		coIsRunning = false;
	}

	/// <summary>
	/// A value of 1 plays the single-coin sound and any other value the double sound; coinsForObj
	/// keeps the amount from the latest call.
	/// </summary>
	public void AddCoins(int coinsToAdd)
	{
		if (coinsToAdd == 1)
		{
			coinSound.Play();
		}
		else
		{
			doubleCoinSound.Play();
		}
		coinsForObj = coinsToAdd;
		coinCount += coinsToAdd;
		coinText.text = " " + coinCount;
	}

	/// <summary>
	/// Time is set near zero rather than restored, so the game stays almost frozen during the
	/// countdown; the volume is doubled on the same track pauseWithBack halved.
	/// </summary>
	public void ResumeGame()
	{
		thePauseScreen.SetActive(false);
		Time.timeScale = 0.000001f;
		if (thetwentyPlatformGen.bossAppearTiming <= 0)
		{
			bossMuzik.volume = bossMuzik.volume * 2;
		}
		else
		{
			Muzik.volume = Muzik.volume * 2;
		}
		backOnce = false;
		StartCoroutine(Countdown(4));
		playingSoundOnce = false;
		countodowno.Play();
	}


	/// <summary>
	/// WaitForSeconds runs on scaled time, so at a time scale of 0.000001 each 0.000001 s wait
	/// lasts about one real second. Called with 4, it shows 3, 2, 1 and GLIDE, one per step, then
	/// restores full speed and player control.
	/// </summary>
	IEnumerator Countdown(int seconds)
	{
		count = seconds;

		while (count > 0)
		{
			Resumptiontext.gameObject.SetActive(true);
			if (count == 4)
			{
				Resumptiontext.text = "3";
			}
			else if (count == 3)
			{
				Resumptiontext.text = "2";
			}
			else if (count == 2)
			{
				Resumptiontext.text = "1";
			}
			else if (count == 1)
			{
				Resumptiontext.text = "GLIDE";
				countodowno.Stop();
			}
			yield return new WaitForSeconds(0.000001f);
			count--;
		}
		Time.timeScale = 1f;
		Resumptiontext.gameObject.SetActive(false);
		theLevel20Player.canMove = true;
	}

	/// <summary>
	/// Leaving for the map saves the coins, records the level with zero orbs, and loads Game Over.
	/// </summary>
	public void AYSYes()
	{
		string endthLevel = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("EndthLevel", endthLevel);
		PlayerPrefs.SetInt("CoinCount", coinCount);
		PlayerPrefs.SetInt("OrbNumber", 0);
		SceneManager.LoadScene("Game Over");
	}
	/// <summary>
	/// Clearing onDeathActive halts the death countdown in Update while the Store scene loads.
	/// </summary>
	public void YesMoreTokens()
	{
		onDeathActive = false;
		SceneManager.LoadScene("Store");
	}

}
