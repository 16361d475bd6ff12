/*
 * Runs a level's death, revive, pause and end-of-run flow, and keeps the coin total. When the
 * player dies, onDeath shows the death screen and starts a ten-second countdown that Update ticks
 * down. If the countdown runs out, Update writes coins, score and the best orb tier for the scene
 * to PlayerPrefs and loads a result scene. Respawn can be reached from Update, from a finished
 * rewarded ad, or from a token revive in Level2PauseMenu; it starts RespawnCo only when adRevive
 * or the player's shieldMode is set, and coIsRunning stops two respawns from overlapping.
 * ResumeGame undoes pauseWithBack with a timed countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level2LevelManager : MonoBehaviour
{
	public float waitToRespawn;
	public Level2PlayerController theLevel2Player;
	public twoScoreManager thetwoScoreManager;

	public GameObject theMainPlayer;
	public int coinCount;
	public int coinHolder;
	public bool respawnCoActive;
	public bool adRevive;
	public bool Reviving;

	public Vector3 respawnPosition;

	public bool activateUnicorn;
	public bool activateMoon;
	public float UnicornCountDown;
	public float MoonCountDown;

	public GameObject onDeathScreen;
	public bool onDeathActive;
	public float onDeathCountDown = 3f;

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
	public GameObject deathSplosion;
	public Animator deathAnim;
	public float deathTimer;

	public bool cameFromReviving;
	public float cameFromRevivingTimer;

	public Slider sliderCountdown;
	public float respawnTiming;
	public Animator animShieldOfDeath;
	public float shieldOfDeathTiming;

	public Text TokenCounterText;
	public int noOfRevive;

	public GameObject ShieldOfDeath;
	public GameObject ReviveWithAds;

	public bool coIsRunning;
	public bool reviveAgainWithAds;

	public bool sliderMax;

	public bool beSafeUnSub;

	public AudioSource coinSound;
	public AudioSource doubleCoinSound;
	public AudioSource deathSplosionSound;
	public AudioSource shieldOfDeathSound;
	public AudioSource countodowno;
	public AudioSource backSound;
	public bool playingSoundOnce;

	public AudioSource Muzik;
	public bool backOnce;

	public void pauseWithBack()
    {
		// backOnce stops repeated Escape presses from halving the music volume again; ResumeGame
		// clears it and doubles the volume back.
		if (!backOnce)
        {
			Time.timeScale = 0f;
			countodowno.Stop();
			playSoundOnce();
			Muzik.volume = Muzik.volume / 2;
			thePauseScreen.SetActive(true);
			theLevel2Player.canMove = false;
        }
		backOnce = true;
	}
	public void playSoundOnce()
    {
		// ResumeGame clears playingSoundOnce, so the back sound plays once per pause.
		if (!playingSoundOnce)
        {
			backSound.Play();
		}
		playingSoundOnce = true;
	}

	// Start is called before the first frame update
	void Start()
    {
		Time.timeScale = 1f;
		Advertisement.Initialize("YOUR_GAME_ID");
		coinText.text = " " + coinCount;
		// A stored ActivatedCoinSpinner of 1 or more means coins carry over into this run: the
		// starting total is MoonCoinCount plus Level3TempoCoinCount, so 12 + 5 gives 17.
		activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
		if (activateCoinSpinnerBefore >= 1)
		{
			fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
			coinCount = fromTheMooncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}
	}

    // Update is called once per frame
    void Update()
    {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pauseWithBack();
		}

		string name = SceneManager.GetActiveScene().name;
		// The explosion object follows the player every frame, so it appears where the player was
		// when onDeath turns it on.
		deathSplosion.transform.position = theLevel2Player.transform.position;
		deathSplosion.transform.rotation = theLevel2Player.transform.rotation;
		deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);
		PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

		// sliderMax is not set here; once it is true, the success scene loads on the next frame.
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
			// After the 0.8 s explosion set in onDeath, a player with EnergyVinny whose stored
			// revive count is below 1 gets Respawn called without waiting for the countdown;
			// clearing onDeathActive stops that countdown.
			if (deathTimer <= 0)
            {
				deathSplosion.SetActive(false);
				if (theLevel2Player.EnergyVinny && noOfRevive < 1)
				{
					onDeathActive = false;
					Respawn();
				}
			}
			// When the countdown runs out, the run ends: the carry-over keys are reset to 0, and
			// the highest objective reached picks OrbNumber and the result scene.
			if (onDeathCountDown <= 0)
			{
				PlayerPrefs.SetInt("CoinCount", coinCount);
				PlayerPrefs.SetFloat("SEGOScoreCount", thetwoScoreManager.scoreCount);
				PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
				PlayerPrefs.SetInt("MoonCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

				if (objThree)
				{
					PlayerPrefs.SetInt("OrbNumber", 3);
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", name);
					if (name == "Level 2")
					{
						PlayerPrefs.SetInt("Level2OrbNumber", 3);
					}
					else if (name == "Level 12")
					{
						PlayerPrefs.SetInt("Level12OrbNumber", 3);
					}
					SceneManager.LoadScene("Success Game Over");
				}
				else if (objTwo)
				{
					PlayerPrefs.SetInt("OrbNumber", 2);
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", name);
					// The per-scene best is only raised, never lowered: if Level2OrbNumber is
					// already 3, a two-orb run leaves it at 3.
					if (name == "Level 2")
					{
						if (PlayerPrefs.GetInt("Level2OrbNumber") < 3)
						{
							PlayerPrefs.SetInt("Level2OrbNumber", 2);
						}
					}
					else if (name == "Level 12")
					{
						if (PlayerPrefs.GetInt("Level12OrbNumber") < 3)
                        {
							PlayerPrefs.SetInt("Level12OrbNumber", 2);
						}
					}
					SceneManager.LoadScene("Success Game Over");
				}
				else if (objOne)
				{
					PlayerPrefs.SetInt("OrbNumber", 1);
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString("EndthLevel", name);
					if (name == "Level 2")
					{
						if (PlayerPrefs.GetInt("Level2OrbNumber") < 2)
						{
							PlayerPrefs.SetInt("Level2OrbNumber", 1);
						}
					}
					else if (name == "Level 12")
					{
						if (PlayerPrefs.GetInt("Level12OrbNumber") < 2)
						{
							PlayerPrefs.SetInt("Level12OrbNumber", 1);
						}
					}
					SceneManager.LoadScene("Success Game Over");
				}
				else
				{
					PlayerPrefs.SetInt("OrbNumber", 0);
					PlayerPrefs.SetString("EndthLevel", name);
					if (name == "Level 2")
					{
						if (PlayerPrefs.GetInt("Level2OrbNumber") < 1)
						{
							PlayerPrefs.SetInt("Level2OrbNumber", 0);
						}
					}
					else if (name == "Level 12")
					{
						if (PlayerPrefs.GetInt("Level12OrbNumber") < 1)
						{
							PlayerPrefs.SetInt("Level12OrbNumber", 0);
						}
					}
					SceneManager.LoadScene("Game Over");
				}
			}
		}
		if (Reviving)
		{
			respawnTiming -= Time.deltaTime;
			// The shield animation slows as respawnTiming counts down from the 2 set in RespawnCo.
			animShieldOfDeath.speed = respawnTiming;
		}
		// For 3 seconds after a revive the player carries the GodMood tag, and then gets the
		// Player tag back. cameFromReviving itself stays true, so the Player tag keeps being set
		// every frame after that.
		if (cameFromReviving)
        {
			theLevel2Player.tag = "GodMood";
			if (cameFromRevivingTimer >= 0)
            {
				cameFromRevivingTimer -= Time.deltaTime;
			}
			if (cameFromRevivingTimer <= 0)
            {
				theLevel2Player.tag = "Player";
            }
        }
    }

	public void onDeath()
	{
		if (Advertisement.IsReady("rewardedVideo"))
        {
			ReviveWithAds.SetActive(true);
		}

		// The stored revive count decides who sees the death screen and sets the token price.
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // An EnergyVinny player with no revive used gets no death screen, because Update calls
        // Respawn once the explosion ends.
        if (theLevel2Player.EnergyVinny)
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

		// The ad revive is offered only while no revive has been used.
		if (noOfRevive >= 1)
		{
			ReviveWithAds.SetActive(false);
		}

		// The price grows by 20 for each revive used: none used costs 20, two used costs 60.
		// TokenRevive in Level2PauseMenu charges the same formula.
		TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);
		deathTimer = 0.8f;
		deathSplosion.SetActive(true);
		deathSplosionSound.Play();
		// Hiding the player and setting onDeathActive hands control to the countdown and explosion
		// timer in Update.
		theLevel2Player.gameObject.SetActive(false);
		onDeathCountDown = 10f;
		onDeathActive = true;
	}
	public void Respawn()
	{
		onDeathScreen.SetActive(false);
		// Only the end of RespawnCo clears coIsRunning, so calls made during a respawn only hide
		// the death screen.
		if (coIsRunning)
        {
			return;
        }
		else
        {
			coIsRunning = true;
			// Without adRevive or shieldMode the player stays hidden and coIsRunning stays true.
			if (adRevive || theLevel2Player.shieldMode)
			{
				StartCoroutine("RespawnCo");
			}
			else
			{
				theLevel2Player.gameObject.SetActive(false);
			}
		}
	}

	public void reviveWithAds()
	{
		Muzik.Stop();
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
		Advertisement.Show("rewardedVideo", options);
	}
	/// <summary>
	/// Only a finished ad revives: it stops the death countdown and the explosion timer and then
	/// calls Respawn. A skipped or failed ad just hides the ad button. Respawn still needs adRevive
	/// or shieldMode to start RespawnCo.
	/// </summary>
	void HandleShowResult(ShowResult saigo)
    {
		if (saigo == ShowResult.Finished)
        {
			Muzik.Play();
			reviveAgainWithAds = true;
			deathSplosion.SetActive(false);
			onDeathActive = false;
			deathTimer = 0f;
			Respawn();
		}
		else
        {
			Muzik.Play();
			ReviveWithAds.SetActive(false);
		}
    }

	public void SkipButton()
    {
		// Each press cuts two seconds from the death countdown, so 10 becomes 8.
		onDeathCountDown -= 2f;
	}

	/// <summary>
	/// Counts the revive in PlayerPrefs and places the player 3 units above their last height at x
	/// 0, with gravity off and the shield showing. After waitToRespawn seconds it restores
	/// movement, sets gravity to 0.3 and starts the 3-second GodMood window.
	/// </summary>
	public IEnumerator RespawnCo()
    {
		respawnTiming = 2f;
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		noOfRevive += 1;
		PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
		Reviving = true;
		deathing = true;
		theLevel2Player.shieldMode = false;
		respawnPosition = new Vector3(0f, theLevel2Player.transform.position.y + 3f, 0f);
		theLevel2Player.gameObject.SetActive(false);
		theLevel2Player.canMove = false;
		theLevel2Player.GetComponent<Rigidbody2D>().gravityScale = 0;
		onDeathScreen.SetActive(false);
		ShieldOfDeath.SetActive(true);
		shieldOfDeathSound.Play();
		theLevel2Player.transform.position = respawnPosition;
		theLevel2Player.gameObject.SetActive(true);
		yield return new WaitForSeconds(waitToRespawn);
		theLevel2Player.canMove = true;
		theLevel2Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
		ShieldOfDeath.SetActive(false);
		cameFromReviving = true;
		cameFromRevivingTimer = 3f;
		Reviving = false;
		deathing = false;
		coIsRunning = false;
	}

	public void AddCoins(int coinsToAdd)
	{
		// An amount of 1 plays the single-coin sound and any other amount plays the double sound;
		// coinsForObj keeps only the last amount.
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

	public void ResumeGame()
	{
		thePauseScreen.SetActive(false);
		// A near-zero time scale keeps the game frozen while the countdown runs. WaitForSeconds
		// counts scaled time, so each 0.000001 s wait in Countdown lasts about one real second.
		Time.timeScale = 0.000001f;
		Muzik.volume = Muzik.volume * 2;
		backOnce = false;
		StartCoroutine(Countdown(4));
		playingSoundOnce = false;
		countodowno.Play();
	}
	/// <summary>
	/// Starting at 4, the label reads 3, 2, 1 and then FLY, one step per wait. After that the time
	/// scale returns to 1 and the player can move again.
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
			if (count == 3)
			{
				Resumptiontext.text = "2";
			}
			if (count == 2)
			{
				Resumptiontext.text = "1";
			}
			if (count == 1)
			{
				Resumptiontext.text = "FLY";
				countodowno.Stop();
            }
			yield return new WaitForSeconds(0.000001f);
			count--;
		}
		Time.timeScale = 1f;
		Resumptiontext.gameObject.SetActive(false);
		theLevel2Player.canMove = true;
	}

	/// <summary>
	/// Quitting from the pause menu ends the run with zero orbs and saves the coins, without
	/// resetting the carry-over keys.
	/// </summary>
	public void AYSYes()
    {
		string name = SceneManager.GetActiveScene().name;
		PlayerPrefs.SetString("EndthLevel", name);
		PlayerPrefs.SetInt("CoinCount", coinCount);
		PlayerPrefs.SetInt("OrbNumber", 0);
		SceneManager.LoadScene("Game Over");
	}
    /// <summary>
    /// Clearing onDeathActive stops the death countdown before the store scene loads.
    /// </summary>
    public void YesMoreTokens()
    {
		onDeathActive = false;
		SceneManager.LoadScene("Store");
	}
}
