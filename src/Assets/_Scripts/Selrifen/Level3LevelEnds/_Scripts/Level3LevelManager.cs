/*
 * Runs one level's coin total, pausing and the death-and-revive cycle. Start restores a
 * carried-over coin total from PlayerPrefs. onDeath hides the player, plays the explosion and
 * starts a ten-second countdown that Update advances every frame. During that countdown the player
 * can come back through a rewarded ad, through tokens (Level3PauseMenu calls Respawn), or
 * automatically with the EnergyVinny talisman; Respawn hands off to the RespawnCo coroutine. If
 * the countdown runs out, Update saves coins, score and the orb result to PlayerPrefs and loads an
 * end scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level3LevelManager : MonoBehaviour {


	/// <summary>
	/// Seconds RespawnCo keeps the revived player frozen under the shield before control returns.
	/// </summary>
	public float waitToRespawn;
	public Level3PlayerController theLevel3Player;
	public threeScoreManager thethreeScoreManager;
	public GameObject theMainPlayer;
	public int coinCount;
	public int coinHolder; 
	public bool respawnCoActive;
	/// <summary>
	/// Respawn only starts the revive coroutine when this or the player's shieldMode is true;
	/// otherwise it just keeps the player hidden.
	/// </summary>
	public bool adRevive;
	public bool Reviving;
	public Vector3 respawnPosition;
	public bool activateUnicorn;
	public bool activateMoon;
	public float UnicornCountDown;
	public float MoonCountDown;
	public GameObject onDeathScreen;

	/// <summary>
	/// While true, Update runs the death countdown and the explosion timer; clearing it pauses or
	/// cancels the game-over path.
	/// </summary>
	public bool onDeathActive;
	/// <summary>
	/// Seconds left before a death becomes final; onDeath resets it to 10 and SkipButton removes 2
	/// at a time.
	/// </summary>
	public float onDeathCountDown = 3f;
	public Text coinText;
	public bool deathing;

	/// <summary>
	/// Holds the amount from the latest AddCoins call (1 for a single coin), not a running total.
	/// </summary>
	public int coinsForObj;
	public bool objOne;
	public bool objTwo;
	public bool objThree;
	public int firstOrb;
	public int secondOrb;
	public int thirdOrb;


	public Slider slider;
	//for CoinSpinnerPERSIST!
	public int fromTheMooncoinCount;
	/// <summary>
	/// Coins banked in the level before a coin power-up ran, read back from "Level3TempoCoinCount"
	/// in Start.
	/// </summary>
	public int previousTempoCoinCount;

	//for HeavensCoinPERSIST
	public int fromTheUnicorncoinCount;

	public int activateCoinSpinnerBefore;
	public int activateUnicornCoinsBefore;
	//For Pause
	public GameObject thePauseScreen;
	public float count;
	public Text Resumptiontext;
	//Death Explosion
	public GameObject deathSplosion;
	public Animator deathAnim;
	/// <summary>
	/// Explosion display time in seconds; onDeath sets 0.8 and Update counts it down to hide the
	/// explosion.
	/// </summary>
	public float deathTimer;
	public bool cameFromReviving;
	/// <summary>
	/// Seconds of the "GodMood" tag after a revive; RespawnCo sets 3.
	/// </summary>
	public float cameFromRevivingTimer;
	//For SliderCountDownWithADs
	public Slider sliderCountdown;

	public float respawnTiming;
	public Animator animShieldOfDeath;
	public float shieldOfDeathTiming;

	public Text TokenCounterText;
	/// <summary>
	/// Revives used so far, kept in PlayerPrefs under "NoOfRevive"; it sets the token price and
	/// whether the ad or auto revive is offered.
	/// </summary>
	public int noOfRevive;
	public GameObject ShieldOfDeath;
	public GameObject ReviveWithAds;
	public bool sliderMax;
	/// <summary>
	/// Stops Respawn from starting a second RespawnCo while one is running; RespawnCo clears it
	/// when it ends.
	/// </summary>
	public bool coIsRunning;
	/// <summary>
	/// Set once an ad revive has finished, so onDeath hides the ad button on later deaths.
	/// </summary>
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
	/// <summary>
	/// Makes repeated Escape presses count once, so the music is halved only once per pause;
	/// ResumeGame clears it.
	/// </summary>
	public bool backOnce;


	/// <summary>
	/// Escape-key pause: freezes time, halves the music and blocks player input; ResumeGame undoes
	/// each of these.
	/// </summary>
	public void pauseWithBack () {
		if (!backOnce) {
			Time.timeScale = 0;
			countodowno.Stop ();
			playSoundOnce ();
			Muzik.volume = Muzik.volume / 2;
			thePauseScreen.SetActive (true);
			 
			theLevel3Player.canMove = false;

		}
		backOnce = true;
	}
	/// <summary>
	/// playingSoundOnce limits the back sound to one play per pause; ResumeGame resets it.
	/// </summary>
	public void playSoundOnce () {
		if (!playingSoundOnce) {
			backSound.Play ();
		}playingSoundOnce = true;


	}
	// Use this for initialization
	void Start () {
		// Resets time scale, since a pause or resume countdown in an earlier scene can leave it
		// near zero.
		Time.timeScale = 1;
		//For AdsStart
		Advertisement.Initialize ("YOUR_GAME_ID");
		//For CoinCounterText
		coinText.text = " " + coinCount;
		//For CoinSpinnerPERSIST!
		activateCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
		// Example: MoonCoinCount 5 and Level3TempoCoinCount 12 give a starting total of 17.
		if (activateCoinSpinnerBefore >= 1) {
			 fromTheMooncoinCount = PlayerPrefs.GetInt ("MoonCoinCount");
			 previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");
			 coinCount = fromTheMooncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;

		}

		//For HeavensCoinPERSIST
		activateUnicornCoinsBefore = PlayerPrefs.GetInt ("ActivatedHeavensCoin");
		// This runs after the spinner block, so when both flags are set the heavens-coin total
		// wins.
		if (activateUnicornCoinsBefore >= 1) {
			 fromTheUnicorncoinCount = PlayerPrefs.GetInt ("UnicornCoinCount");
			 previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");
			coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}

	}
	

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pauseWithBack ();
		}

		string thisSceneName = SceneManager.GetActiveScene ().name;
		//For Animation of DeathSplosion
		deathSplosion.transform.position = theLevel3Player.transform.position;
		deathSplosion.transform.rotation = theLevel3Player.transform.rotation;
		deathSplosion.transform.localScale = new Vector3 (3, 3, 3);

		if (!onDeathActive) {
			deathSplosion.SetActive (false);
		}

		//sliderMax
		if(sliderMax) {
			SceneManager.LoadScene("Success Game Over");
		}
		//Check if were are on deathing
		if (onDeathActive) {
			onDeathCountDown -= Time.deltaTime;
			// The slider falls from 10 toward 0 along with the countdown.
			sliderCountdown.value = onDeathCountDown;
			deathing = true;

			//Second,If so, then this is the part of the animation of explosion
			if (deathTimer >= 0) {
				deathTimer -= Time.deltaTime;
			}
			if (deathTimer <= 0) {
				//We should deactivate the animator explosion Thing
				deathSplosion.SetActive (false);//treat with care!
				//Check if he has the Energy Vinny Talisman, and is entitled to have shield
				if (theLevel3Player.EnergyVinny == true && noOfRevive < 1) {
					onDeathActive = false;
					Respawn ();
				}

			}
			//Third,when do we exit this stage?
			// If onDeathCountDown goes to zero, let him die anyway

			if (onDeathCountDown <= 0) {
				// The countdown ran out, so the death is final: save coins and score, and clear
				// the power-up carry-over keys so the next level starts fresh.
				PlayerPrefs.SetInt ("CoinCount", coinCount);

				PlayerPrefs.SetFloat ("SEGOScoreCount", thethreeScoreManager.scoreCount);
				PlayerPrefs.SetInt ("ActivatedCoinSpinner", 0);
				PlayerPrefs.SetInt ("MoonCoinCount", 0);

				PlayerPrefs.SetInt ("ActivatedHeavensCoin", 0);
				PlayerPrefs.SetInt ("UnicornCoinCount", 0);

				PlayerPrefs.SetInt ("Level3TempoCoinCount", 0);
				PlayerPrefs.SetInt ("Level3TempoScoreCount", 0);
				// The highest objective reached picks the orb count. Each level's stored orb value
				// is only raised: objTwo writes 2 unless 3 is already stored, and objOne writes 1
				// only over 0.
				if (objThree) {
					thirdOrb = 3;
					PlayerPrefs.SetInt ("OrbNumber", thirdOrb);
					PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString ("EndthLevel", thisSceneName);
					if (thisSceneName == "Level 3") {
						PlayerPrefs.SetInt ("Level3OrbNumber", 3);
					} else if (thisSceneName == "Level 14") {
						PlayerPrefs.SetInt ("Level14OrbNumber", 3);
					} else if (thisSceneName == "Level 19") {
						PlayerPrefs.SetInt ("Level19OrbNumber", 3);

					}

					SceneManager.LoadScene ("Success Game Over");
				} else if (objTwo) {
					secondOrb = 2;
					PlayerPrefs.SetInt ("OrbNumber", secondOrb);
					PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString ("EndthLevel", thisSceneName);
					if (thisSceneName == "Level 3") {
						if (PlayerPrefs.GetInt ("Level3OrbNumber") < 3) {
							PlayerPrefs.SetInt ("Level3OrbNumber", 2);
						}
						

					} else if (thisSceneName == "Level 14") {
						if (PlayerPrefs.GetInt ("Level14OrbNumber") < 3) {
							PlayerPrefs.SetInt ("Level14OrbNumber", 2);
						}
						
					} else if (thisSceneName == "Level 19") {
						if (PlayerPrefs.GetInt ("Level19OrbNumber") < 3) {
							PlayerPrefs.SetInt ("Level19OrbNumber", 2);
						}
					}

					SceneManager.LoadScene ("Success Game Over");
				} else if (objOne) {
					firstOrb = 1;
					PlayerPrefs.SetInt ("OrbNumber", firstOrb);
					PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString ("EndthLevel", thisSceneName);
					if (thisSceneName == "Level 3") {
						if (PlayerPrefs.GetInt ("Level3OrbNumber") < 2) {
							PlayerPrefs.SetInt ("Level3OrbNumber", 1);
						}
						
					} else if (thisSceneName == "Level 14") {
						if (PlayerPrefs.GetInt ("Level14OrbNumber") < 2) {
							PlayerPrefs.SetInt ("Level14OrbNumber", 1);
						}
						
					} else if (thisSceneName == "Level 19") {
						if (PlayerPrefs.GetInt ("Level19OrbNumber") < 2) {
							PlayerPrefs.SetInt ("Level19OrbNumber", 1);
						}
					}

					SceneManager.LoadScene ("Success Game Over");
				} else {
					PlayerPrefs.SetString ("EndthLevel", thisSceneName);
					if (thisSceneName == "Level 3") {
						if (PlayerPrefs.GetInt ("Level3OrbNumber") < 1) {
							PlayerPrefs.SetInt ("Level3OrbNumber", 0);
						}
					} else if (thisSceneName == "Level 14") {
						if (PlayerPrefs.GetInt ("Level14OrbNumber") < 1) {
							PlayerPrefs.SetInt ("Level14OrbNumber", 0);
						}
					} else if (thisSceneName == "Level 19") {
						if (PlayerPrefs.GetInt ("Level19OrbNumber") < 1) {
							PlayerPrefs.SetInt ("Level19OrbNumber", 0);
						}
					}
					PlayerPrefs.SetInt ("OrbNumber", 0);


					SceneManager.LoadScene ("Game Over");
				}




			}
		}
		//Reviving stuff
		if (Reviving) {
			respawnTiming -= Time.deltaTime;
			// The shield animation slows as the timer falls from 2: after 1 second it plays at
			// speed 1.
			animShieldOfDeath.speed = respawnTiming;
		}
		if (cameFromReviving) {
			// Coin and power-up triggers accept this tag as well as "Player", so pickups keep
			// working during the grace period.
			theLevel3Player.tag = "GodMood";
			if (cameFromRevivingTimer >= 0) {
				cameFromRevivingTimer -= Time.deltaTime;
			}
			if (cameFromRevivingTimer <= 0) {
				theLevel3Player.tag = "Player";
			}
		}
	}

	/// <summary>
	/// Starts the death sequence and chooses which revive options to show; Update then drives the
	/// countdown.
	/// </summary>
	public void onDeath(){
		//check if it's ready
		if (Advertisement.IsReady ("rewardedVideo")) {
			ReviveWithAds.SetActive (true);
		}

		noOfRevive =  PlayerPrefs.GetInt ("NoOfRevive");

		//Invincible:
		if (theLevel3Player.EnergyVinny) {
			//only if he has the Energy Vinny Talisman, do this

			if (noOfRevive < 1) {
				onDeathScreen.SetActive (false);
			}else  {
				onDeathScreen.SetActive (true);
			}
			
		} else { //Note, this else pertains to Energy Vinny if 
			
			
			onDeathScreen.SetActive (true);
		}
		//when he's done utilising it by some means, check if he can re-utilise it.....
		//by checking how many times he used it...


		if(noOfRevive >= 1 || reviveAgainWithAds) {
			// The ad revive is offered only on the first death: once any revive has been used, or
			// an ad has already finished, the button stays hidden.
			ReviveWithAds.SetActive (false);
		}


		//Tokens
		TokenCounterText.text = "Revive " +  (20 + (20 * noOfRevive));

		//multiply this by 20

		deathTimer = 0.8f;
		deathSplosion.SetActive (true);
		deathSplosionSound.Play ();
		theLevel3Player.gameObject.SetActive (false);

		//Exit: 
		onDeathCountDown = 10;
		onDeathActive = true;
	}


	/// <summary>
	/// Hides the death screen and starts RespawnCo unless a revive is already running.
	/// </summary>
	public void Respawn() {
		onDeathScreen.SetActive (false);
		if (coIsRunning) {
		} else {
			coIsRunning = true;

			if (adRevive || theLevel3Player.shieldMode) {
				//Respawn
				StartCoroutine ("RespawnCo");
			} else {
				theLevel3Player.gameObject.SetActive (false);
			}
		}
	}

	public void reviveWithAds () {
		Muzik.Stop ();
		var options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show ("rewardedVideo", options);
	}
	/// <summary>
	/// A finished ad cancels the countdown and calls Respawn; a skipped or failed ad only removes
	/// the button and the countdown goes on.
	/// </summary>
	void HandleShowResult (ShowResult saigo)	
	{
		if (saigo == ShowResult.Finished) {
			Muzik.Play ();
			reviveAgainWithAds = true;

			deathSplosion.SetActive(false);
			onDeathActive = false;
			deathTimer = 0;
			Respawn ();

		}else {
			Muzik.Play ();
			ReviveWithAds.SetActive (false);
		}
	}

	public void SkipButton(){
		onDeathCountDown -= 2;

	}

	public IEnumerator RespawnCo(){




		//ShieldOfDeath
		respawnTiming = 2;

		noOfRevive = PlayerPrefs.GetInt ("NoOfRevive");
		noOfRevive = noOfRevive + 1;
		PlayerPrefs.SetInt ("NoOfRevive",noOfRevive);

		Reviving = true;
		deathing = true;
		//This merely represents me getting rid of shieldMode
		theLevel3Player.shieldMode = false;


		// Revives at x 0, 3 units above where the player died.
		respawnPosition = new Vector3 (0f, theLevel3Player.transform.position.y + 3, 0f);

		//Make Him Sit Still
		theLevel3Player.gameObject.SetActive (false);
		theLevel3Player.canMove = false;
		// Gravity is turned off while the player is frozen under the shield, then set to 0.3 when
		// control returns.
		theLevel3Player.GetComponent<Rigidbody2D> ().gravityScale = 0f;

		onDeathScreen.SetActive (false);
		deathSplosion.SetActive (false);
		ShieldOfDeath.SetActive (true);
		shieldOfDeathSound.Play ();
		theLevel3Player.transform.position = respawnPosition;
		theLevel3Player.gameObject.SetActive (true);
		//Make Him Come To Life
		//Wait for Another sec set by you
		yield return new WaitForSeconds (waitToRespawn);
		theLevel3Player.canMove = true;
		theLevel3Player.GetComponent<Rigidbody2D> ().gravityScale = 0.3f;
		ShieldOfDeath.SetActive (false);
		//Set Death Back To Normal
		cameFromReviving = true;
		cameFromRevivingTimer = 3f;

		Reviving = false;
		deathing = false;

		coIsRunning = false;


	}


	public void AddCoins(int coinsToAdd){
		if (coinsToAdd == 1) {
			coinSound.Play ();
		} else {
			doubleCoinSound.Play ();
		}
		coinsForObj = coinsToAdd;
		coinCount = coinCount + coinsToAdd;
		coinText.text = " " + coinCount;
	}

	public void ResumeGame(){
		thePauseScreen.SetActive (false);
		// Time runs very slowly rather than stopping, so the Countdown coroutine can advance.
		Time.timeScale = 0.000001f;
		Muzik.volume = Muzik.volume * 2;
		backOnce = false;
		StartCoroutine (Countdown (4));
		playingSoundOnce = false;
		countodowno.Play ();
	}
	private IEnumerator Countdown (int seconds)
	{
		count = seconds;

		while (count > 0) {
			Resumptiontext.gameObject.SetActive (true);
			if (count == 4){
				Resumptiontext.text = "3";
			} else if (count == 3) {
				Resumptiontext.text = "2";
			} else if (count == 2) {
				Resumptiontext.text = "1";
			} else if (count == 1) {
				Resumptiontext.text = "FLY";
				countodowno.Stop ();
			}
			// WaitForSeconds uses scaled time, so at a time scale of 0.000001 each step takes
			// about one real second, about four seconds in all.
			yield return new WaitForSeconds (0.000001f);
			count--;
		}
		Time.timeScale = 1;
		Resumptiontext.gameObject.SetActive (false);
		theLevel3Player.canMove = true;

	}
	//AreYouSureYesFunctionality
	public void AYSYes () {
		string thisSceneName = SceneManager.GetActiveScene ().name;
		PlayerPrefs.SetString ("EndthLevel", thisSceneName);
		PlayerPrefs.SetInt ("CoinCount", coinCount);
		PlayerPrefs.SetInt ("OrbNumber", 0);
		
		
		SceneManager.LoadScene ("Game Over");
	}
	public void YesMoreTokens () {
		// Stops the death countdown before the Store scene loads.
		onDeathActive = false;

		SceneManager.LoadScene ("Store");
	}

}
