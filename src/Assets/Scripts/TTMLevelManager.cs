using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TTMLevelManager : MonoBehaviour {

	public float waitToRespawn; //link to coRespawn function

	public TTMPlayerController theTTMPlayer; //link to player

	public TTMScoreManager theTTMScoreManager;

	public TTMPowerUpManager theTTMPowerUpManager;

	public GameObject theMainPlayer; //unused currently

	public int coinCount; //coins to add
	public int coinHolder; //unused

	public bool respawnCoActive; // just to prevent player from respawning infinitely //unused
	public bool adRevive;
	public bool Reviving;

	public Vector3 respawnPosition;

	public bool activateUnicorn, activateMoon; //enables unicorn and moon obstacles (Level 2.6)

	public float UnicornCountDown; //timer used to stay disabled after player has been hit (Level 2.6)
	public float MoonCountDown;

	public GameObject onDeathScreen; //gameobject that appears after player dies
	public float onDeathCountDown = 3f; //this is for respawn count down
	public bool onDeathActive; //this is for the countdown to be active if false the game will resume as if player respawns

	public Text coinText; //display

	public bool deathing;

	public int coinsForObj; //for success screen

	public bool objOne, objTwo, objThree; //for success screen
	public int firstOrb, secondOrb, thirdOrb; //for success screen

	public Slider slider; //for success screen

	public int fromTheMooncoinCount; //for moon powerup
	public int previousTempoCoinCount; //for moon and unicorn powerup
	public int fromTheUnicorncoinCount; //for unicorn powerup

	public int activateCoinSpinnerBefore; //for coinSpinner powerup
	public int activateUnicornCoinsBefore; //for heavensCoins powerup, not magnet powerup

	public GameObject thePauseScreen; //gameobject that appears when you pause on press Escape or back button on android
	public float count; //for resuming of the game
	public Text Resumptiontext; //appear on screen on resuming the game

	public GameObject deathSplosion; //gameobject that appears as the player collides into pointy thingy
	public Animator deathAnim; //animation of deathSplosion
	public float deathTimer;

	public bool cameFromReviving;
	public float cameFromRevivingTimer;

	public Slider sliderCountdown; //countdown in the getHitAgainWithAds
	public float respawnTiming;

	public Animator animShieldOfDeath; //the bubble animator
	public float shieldOfDeathTiming;

	public Text TokenCounterText; //The tokens needed for reviving next time ( 20, 40, 60, 80,...)
	public int noOfRevive;

	public GameObject ShieldOfDeath; //gameobject that appears during reviving testMode only currently

	public GameObject ReviveWithAds;

	public bool coIsRunning;
	public bool sliderMax;

	public bool reviveAgainWithAds;

	public bool beSafeUnSub;

	public AudioSource coinSound, doubleCoinSound, deathSplosionSound, shieldOfDeathSound, countodowno, backSound;

	public bool playingSoundOnce;

	public AudioSource Muzik;

	public bool backOnce;

	public int levelChosen;

	public string currentScene;

	private static readonly string[] orbLevels = {
		"Level 41", "Level 42", "Level 43", "Level 44", "Level 45", "Level 46", "Level 47", "Level 48", "Level 49",
		"Level 51", "Level 52", "Level 53", "Level 54", "Level 55", "Level 56", "Level 57", "Level 58", "Level 59"
	};

	public void pauseWithBack()
	{

		if (backOnce == false)
		{

			Time.timeScale = 0f;

			countodowno.Stop();

			playSoundOnce();

			Muzik.volume = Muzik.volume / 2;

			thePauseScreen.SetActive (true);
			theTTMPlayer.canMove = false;

		}

		backOnce = true;

	}

	public void playSoundOnce()
	{

		if (playingSoundOnce == false)
		{

			backSound.Play ();

		}

		playingSoundOnce = true;

	}

    void Start() {

		Time.timeScale = 1f;

		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

		coinText.text = " " + coinCount;

		activateCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
		activateUnicornCoinsBefore = PlayerPrefs.GetInt ("ActivatedHeavensCoin");

		if (activateCoinSpinnerBefore >= 1)
		{

			fromTheMooncoinCount = PlayerPrefs.GetInt ("MoonCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");

			coinCount = fromTheMooncoinCount + previousTempoCoinCount;

			coinText.text = " " + coinCount;

		}
			
		if (activateUnicornCoinsBefore >= 1)
		{

			fromTheUnicorncoinCount = PlayerPrefs.GetInt ("UnicornCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");

			coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;

			coinText.text = " " + coinCount;

		}

		levelChosen = PlayerPrefs.GetInt ("LevelSelector");

		currentScene = PlayerPrefs.GetString ("SelectedLevel");

		PlayerPrefs.SetString ("EndthLevel", currentScene);

    }


    void Update() {

		if (Input.GetKeyDown (KeyCode.Escape))
		{

			pauseWithBack ();

		}
			

		deathSplosion.transform.position = theTTMPlayer.transform.position;
		deathSplosion.transform.rotation = theTTMPlayer.transform.rotation;

		deathSplosion.transform.localScale = new Vector3 (3, 3, 3);

		if (onDeathActive == false)
		{

			deathSplosion.SetActive (false);

		}

		if (sliderMax)

		{

			SceneManager.LoadScene ("Success Game Over");

		}

		if (onDeathActive == true)
		{

			onDeathCountDown -=Time.deltaTime;
			sliderCountdown.value = onDeathCountDown;

			deathing = true;

			if (deathTimer >= 0)
			{

				deathTimer -= Time.deltaTime;

			}

			if (deathTimer <= 0)
			{

				deathSplosion.SetActive (false);

				if (theTTMPlayer.EnergyVinny == true)
				{

					if (noOfRevive < 1)
					{

						onDeathActive = false;

						Respawn ();

					}

				}

			}

			if (onDeathCountDown <= 0)
			{

				OrbChecker ();

			}

		}

		if (Reviving == true)
		{
			
			respawnTiming -= Time.deltaTime;
			animShieldOfDeath.speed = respawnTiming;

		}
		
		if (cameFromReviving == true)
		{

			theTTMPlayer.tag = "GodMood";

			if (cameFromRevivingTimer >= 0)
			{

				cameFromRevivingTimer -= Time.deltaTime;

			}

			if (cameFromRevivingTimer <= 0)
			{

				if (theTTMPowerUpManager.goldenShieldPowerActive == false && theTTMPowerUpManager.shieldPowerActive == false)
				{

					theTTMPlayer.tag = "Player";

				}

				if (theTTMPowerUpManager.shieldPowerActive == true)
				{

					theTTMPlayer.tag = "BlueShieldMode";

				}

				cameFromReviving = false;

			}

		}

    }


    public void onDeath() { 

		if (Advertisement.IsReady("rewardedVideo"))
		{

			ReviveWithAds.SetActive (true);

		}

		noOfRevive = PlayerPrefs.GetInt ("NoOfRevive");

        if (theTTMPlayer.EnergyVinny == true)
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

            onDeathScreen.SetActive(true); // when player collides with Obstacle with a 'mop' on top

        }

		if (noOfRevive >= 1)
		{
			
			ReviveWithAds.SetActive (false);

		}
			
		TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);

		deathTimer = 0.8f;
		deathSplosion.SetActive (true);
		deathSplosionSound.Play ();
		theTTMPlayer.gameObject.SetActive (false);

		onDeathCountDown = 10;

        onDeathActive = true;
    }


    public void Respawn()
    {

		onDeathScreen.SetActive (false);

        if (coIsRunning == false)
        {
			coIsRunning = true;

			if (adRevive == true || theTTMPlayer.shieldMode == true)
			{

				StartCoroutine ("RespawnCo");


			}

			else
			{

				theTTMPlayer.gameObject.SetActive (false);

			}

		}
    }

	public void reviveWithAds()

	{

		Muzik.Stop ();

		ShowOptions adoption = new ShowOptions ();
		adoption.resultCallback = HandleShowResult;
		Advertisement.Show ("rewardedVideo", adoption);

	}

	void HandleShowResult(ShowResult saigo)

	{

		if (saigo == ShowResult.Finished)

		{

			Muzik.Play ();
			reviveAgainWithAds = true;

			deathSplosion.SetActive (false);

			onDeathActive = false;

			deathTimer = 0;

			Respawn ();



		}

		else

		{

			Muzik.Play ();
			ReviveWithAds.SetActive (false);
		}

	}
		

	public void SkipButton ()
	{

		onDeathCountDown -= 2;

	}

    public IEnumerator RespawnCo()
    {

		respawnTiming = 2; // this is the time the shield of death's animation takes to complete one cycle

		noOfRevive = PlayerPrefs.GetInt ("NoOfRevive");
		noOfRevive++;

		PlayerPrefs.SetInt ("NoOfRevive", noOfRevive);

		Reviving = true;
		deathing = true;

		theTTMPlayer.shieldMode = false;

		respawnPosition = new Vector3(0, theTTMPlayer.transform.position.y + 3, 0);

		theTTMPlayer.gameObject.SetActive (false);
		theTTMPlayer.canMove = false;
		theTTMPlayer.GetComponent<Rigidbody2D> ().gravityScale =0;

		onDeathScreen.SetActive (false);

		ShieldOfDeath.SetActive (true);
		shieldOfDeathSound.Play ();
		theTTMPlayer.transform.position = respawnPosition;
		theTTMPlayer.gameObject.SetActive (true);

		yield return new WaitForSeconds (waitToRespawn);

		theTTMPlayer.canMove = true;
		theTTMPlayer.GetComponent<Rigidbody2D> ().gravityScale =0.3f;

		ShieldOfDeath.SetActive (false);

		cameFromReviving = true;
		cameFromRevivingTimer = 3;

		Reviving = false;
		deathing = false; // last time it does this to make sure it doesn't carry on counting down

		coIsRunning = false;

    }

	public void AddCoins(int coinsToAdd) // i added sounds here because it is called on every coin/xoin pickup
	{

		if (coinsToAdd == 1)
		{

			coinSound.Play ();

		}

		else

		{

			doubleCoinSound.Play ();

		}

		coinsForObj = coinsToAdd; // for success screen
        coinCount += coinsToAdd;

		coinText.text = " " + coinCount;

    }

	public void ResumeGame () // public for button easy access
	{

		thePauseScreen.SetActive (false);

		Time.timeScale = 0.000001f;

		Muzik.volume = Muzik.volume*2;

		backOnce = false;

		StartCoroutine(Countdown(4));

		playingSoundOnce = false;

		countodowno.Play ();

	}

	private IEnumerator Countdown(int seconds)
	{
		count = seconds;

		while(count > 0)
		{

			Resumptiontext.gameObject.SetActive (true);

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

				countodowno.Stop ();

			}


			yield return new WaitForSeconds(0.000001f);
			count--;
		}

		Time.timeScale = 1f;
		Resumptiontext.gameObject.SetActive (false);

		theTTMPlayer.canMove = true;

	}

	public void AYSYes()
	{

		PlayerPrefs.SetString ("EndthLevel", currentScene);
		PlayerPrefs.SetInt ("CoinCount", coinCount);
		PlayerPrefs.SetInt ("OrbNumber", 0);
		SceneManager.LoadScene("Game Over");

	}
		

	public void YesMoreTokens()
	{

		onDeathActive = false;

		SceneManager.LoadScene ("Store");

	}

	public void OrbChecker()
	{

		PlayerPrefs.SetInt ("CoinCount", coinCount); // persist coin counts
		PlayerPrefs.SetFloat ("TTGOScoreCount", theTTMScoreManager.scoreCount);

		// clear the coins carried over by the moon and unicorn powerups
		PlayerPrefs.SetInt ("ActivatedCoinSpinner", 0);
		PlayerPrefs.SetInt ("MoonCoinCount", 0);
		PlayerPrefs.SetInt ("ActivatedHeavensCoin", 0);
		PlayerPrefs.SetInt ("UnicornCoinCount", 0);
		PlayerPrefs.SetInt ("Level3TempoCoinCount", 0);
		PlayerPrefs.SetInt ("Level3TempoScoreCount", 0);

		int orbs = 0;

		if (objThree == true)
		{

			thirdOrb = 3;
			orbs = thirdOrb;

		}

		else if (objTwo == true)
		{

			secondOrb = 2;
			orbs = secondOrb;

		}

		else if (objOne == true)
		{

			firstOrb = 1;
			orbs = firstOrb;

		}

		if (orbs > 0)
		{

			PlayerPrefs.SetInt ("OrbNumber", orbs);
			PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);

		}

		PlayerPrefs.SetString ("EndthLevel", currentScene);

		if (Array.IndexOf (orbLevels, currentScene) >= 0)
		{

			string orbKey = currentScene.Replace (" ", "") + "OrbNumber"; // e.g. "Level41OrbNumber"

			// only keep the best result, three orbs always overwrite
			if (orbs == 3 || PlayerPrefs.GetInt (orbKey) < orbs + 1)
			{

				PlayerPrefs.SetInt (orbKey, orbs);

			}

		}

		if (orbs > 0)
		{

			SceneManager.LoadScene("Success Game Over");

		}

		else
		{

			PlayerPrefs.SetInt ("OrbNumber", 0);
			SceneManager.LoadScene("Game Over");

		}

	}

}
