/*
 * Runs one level from start to end. It rebuilds the carried-over coin count from PlayerPrefs,
 * keeps the coin total, and handles pause, death, revive and the end of the level. onDeath starts
 * a ten-second countdown that Update ticks down. A revive, made through Respawn either directly or
 * after a finished rewarded ad, runs RespawnCo, which puts the player back under a shield and then
 * grants three seconds of the "GodMood" tag. When the countdown runs out, OrbChecker saves the
 * results and loads an end scene. The flags onDeathActive, coIsRunning, Reviving and backOnce are
 * shared by Update, the coroutines and the UI button handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class SEMLevelManager : MonoBehaviour {

	public float waitToRespawn;  				//time before respawn. based on the sprite shield death
	public SEMPlayerController theSEMPlayer; 	//Player Controller
	public SEMScoreManager theSEMScoreManager;  //Score Manager
	public SEMPowerUpManager theSEMPowerUpManager; //Power up Manager
	public GameObject theMainPlayer; 
	public int coinCount;  //numbers of coins
	public int coinHolder;//useless

	public bool respawnCoActive;
	/// <summary>
	/// Respawn starts the revive coroutine only when this flag or the player's shieldMode is true.
	/// </summary>
	public bool adRevive;
	public bool Reviving;  //if the player is reviving, it is active, set back to false, when it is done
	public Vector3 respawnPosition; //respanw at this position
	public bool activateUnicorn;
	public bool activateMoon;
	public float UnicornCountDown;
	public float MoonCountDown;

	public GameObject onDeathScreen; //death screen ui
	/// <summary>
	/// onDeath overwrites this with 10, so the 3 only matters before the first death.
	/// </summary>
	public float onDeathCountDown = 3f;
	public bool onDeathActive;

	public Text coinText; //coin count

	public bool deathing;  //if the player is dead, this is true
	public int coinsForObj;

	public bool objOne;  //achievements on game success screen check
	public bool objTwo;
	public bool objThree;

	public int firstOrb;
	public int secondOrb;
	public int thirdOrb;

	public Slider slider;

	public int fromTheMooncoinCount;
	public int previousTempoCoinCount;
	public int fromTheUnicorncoinCount;

	public int activateCoinSpinnerBefore;
	public int activateUnicornCoinsBefore;

	public GameObject thePauseScreen;

	public float count;
	public Text Resumptiontext;   //count down at the pause screen

	public GameObject deathSplosion;   //death gfx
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
	/// <summary>
	/// Set by Respawn and cleared only at the end of RespawnCo; while it is true, further Respawn
	/// calls do nothing.
	/// </summary>
	public bool coIsRunning;
	/// <summary>
	/// While true, every Update loads the success scene.
	/// </summary>
	public bool sliderMax;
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
	/// Stops pauseWithBack from running again until ResumeGame clears it, so the music volume is
	/// halved and doubled in matching pairs.
	/// </summary>
	public bool backOnce;

	public int levelChosen;
	public string currentScene;

	/// <summary>
	/// Freezes time, halves the music volume, shows the pause screen and locks movement. For
	/// example, a volume of 0.8 becomes 0.4 here and ResumeGame brings it back to 0.8.
	/// </summary>
	public void pauseWithBack(){
		if (!backOnce) {
			Time.timeScale = 0f;
			countodowno.Stop ();   //in case if its still playing
			playSoundOnce ();
			Muzik.volume = Muzik.volume / 2;
			thePauseScreen.SetActive (true);
			theSEMPlayer.canMove = false;
		}
		backOnce = true;  //to ensure that this script will run only once
	}

	/// <summary>
	/// Plays backSound only on the first call after ResumeGame resets playingSoundOnce.
	/// </summary>
	public void playSoundOnce(){
		if (!playingSoundOnce) {
			backSound.Play ();
		}
		playingSoundOnce = true;
	}

	void Start () {
        
        
        // Time.timeScale is global and survives scene loads, so a level entered while paused or
        // counting down would otherwise stay frozen.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");

		coinText.text = " " + coinCount;    //shows coin count

		// PlayerPrefs.GetInt returns 0 for a missing key, so with no saved flag the carried-over
		// count is skipped. With the flag set, the total is the saved moon coins plus the saved
		// tempo coins, for example 12 + 30 = 42.
		activateCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
		if (activateCoinSpinnerBefore >= 1) {
			fromTheMooncoinCount = PlayerPrefs.GetInt ("MoonCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");
			coinCount = fromTheMooncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}

		// This block runs after the spinner block, so if both flags are saved, the unicorn sum
		// replaces the moon sum.
		activateUnicornCoinsBefore = PlayerPrefs.GetInt ("ActivatedHeavensCoin");
		if (activateUnicornCoinsBefore >= 1) {
			fromTheUnicorncoinCount = PlayerPrefs.GetInt ("UnicornCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt ("Level3TempoCoinCount");
			coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}

		levelChosen = PlayerPrefs.GetInt ("LevelSelector"); //Level Selector
		currentScene = PlayerPrefs.GetString ("SelectedLevel");   //Record level name
		// Records the scene name at once, so the end screens know which level was played even if
		// the round ends early.
		PlayerPrefs.SetString ("EndthLevel", currentScene);

	}
	
	void Update () {
        
		if (Input.GetKeyDown (KeyCode.Escape)) {
			pauseWithBack ();
		}

		// The explosion object follows the player's position and rotation every frame at a fixed
		// scale of 3, and stays hidden unless the death state is active.
		deathSplosion.transform.position = theSEMPlayer.transform.position;
		deathSplosion.transform.rotation = theSEMPlayer.transform.rotation;
		deathSplosion.transform.localScale = new Vector3 (3f, 3f, 3f);
		if (!onDeathActive) {
			deathSplosion.SetActive (false);
		}



		if (sliderMax) {
			SceneManager.LoadScene ("Success Game Over");
		}
 
		// During the death state, the slider shows the seconds left. Once deathTimer (0.8 s from
		// onDeath) runs out, the explosion hides. If EnergyVinny is set and no revive has been
		// used yet, the player respawns automatically.
		if (onDeathActive) {
			onDeathCountDown -= Time.deltaTime;
			sliderCountdown.value = onDeathCountDown;
			deathing = true;
			if (deathTimer >= 0) {
				deathTimer -= Time.deltaTime;
			}
			if (deathTimer <= 0) {
				deathSplosion.SetActive (false);
				if (theSEMPlayer.EnergyVinny && noOfRevive<1) {
					onDeathActive = false;
					Respawn ();
				}
			}
			// A countdown at or below zero ends the round through OrbChecker, which loads another
			// scene.
			if (onDeathCountDown <= 0) {
				OrbChecker ();
			}
		}

		// The shield animation speed follows respawnTiming as it falls from 2, so the animation
		// slows down; after 1 s the speed is 1.
		if (Reviving) {
			respawnTiming -= Time.deltaTime;
			animShieldOfDeath.speed = respawnTiming;
		}

		// The player stays tagged GodMood until the 3 s timer set by RespawnCo runs out. Then the
		// tag becomes Player if no shield is active, or BlueShieldMode if the normal shield is
		// active. If only the golden shield is active, the tag stays GodMood.
		if (cameFromReviving) {
			theSEMPlayer.tag = "GodMood";
			if(cameFromRevivingTimer >= 0){
				cameFromRevivingTimer -= Time.deltaTime;
			}
			if(cameFromRevivingTimer <= 0){
				if (!theSEMPowerUpManager.goldenShieldPowerActive && !theSEMPowerUpManager.shieldPowerActive) {
					theSEMPlayer.tag = "Player";
				}
				if (theSEMPowerUpManager.shieldPowerActive) {
					theSEMPlayer.tag = "BlueShieldMode";
				}
				cameFromReviving = false;
			}
		}
	}
 
	/// <summary>
	/// Starts the death state. It shows the ad-revive button if a rewarded video is ready and hides
	/// it once a revive has been used. The death screen is hidden when EnergyVinny allows the free
	/// automatic respawn in Update. The player is hidden, and a 0.8 s explosion and a 10 s
	/// countdown begin.
	/// </summary>
	public void onDeath(){
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }



        noOfRevive = PlayerPrefs.GetInt ("NoOfRevive");
		if (theSEMPlayer.EnergyVinny) {
			if (noOfRevive < 1) {
				onDeathScreen.SetActive (false);
			} else {
				onDeathScreen.SetActive (true);
			}
		} else {
			onDeathScreen.SetActive (true);
		}
		if (noOfRevive >= 1) {
			ReviveWithAds.SetActive (false);
		}
		// The revive price rises by 20 for each revive used: 0 revives shows "Revive 20", and 2
		// shows "Revive 60".
		TokenCounterText.text = "Revive " + (20+20*noOfRevive);
		deathTimer = 0.8f;
		deathSplosion.SetActive (true);
		deathSplosionSound.Play ();
		theSEMPlayer.transform.gameObject.SetActive (false);
		onDeathCountDown = 10f;
		onDeathActive = true;
	}

	/// <summary>
	/// Hides the death screen. It starts RespawnCo only when no revive is already running and
	/// either adRevive or shield mode is set; otherwise the player stays hidden.
	/// </summary>
	public void Respawn(){
		onDeathScreen.SetActive (false);
		if (coIsRunning) {      //in the event that the player was in the middle of reviving)
		} else {
			coIsRunning = true;   //this is for the delay. stop ppl from spamming buy button
			if (adRevive || theSEMPlayer.shieldMode) {     //normal death, or shield mode death
				StartCoroutine ("RespawnCo");
			} else {
				theSEMPlayer.transform.gameObject.SetActive (false);
			}
		}
	}


 
	/// <summary>
	/// Stops the music and shows a rewarded video; the result arrives at HandleShowResult.
	/// </summary>
	public void reviveWithAds(){
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        options.resultCallback= HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }
 

    private void HandleShowResult(ShowResult saigo)
    {
        switch (saigo)
        {
            // A finished video ends the death state and zeroes deathTimer before calling Respawn,
            // so Update neither counts the player down nor auto-revives.
            case ShowResult.Finished:
                Muzik.Play();
                reviveAgainWithAds = true;
                //Success
                deathSplosion.SetActive(false);
                onDeathActive = false;
                deathTimer = 0;
                Respawn();
                break;
            // A skipped or failed video hides the ad button, so it can't be retried during this
            // death.
            case ShowResult.Skipped:
            case ShowResult.Failed:
                //Incomplete
                Muzik.Play();
                        ReviveWithAds.SetActive(false);
                        break;
        }
    }
 

    /// <summary>
    /// Each press takes 2 s off the countdown. From 10, five presses reach 0, and OrbChecker runs
    /// on the next frame.
    /// </summary>
    public void SkipButton(){
		onDeathCountDown -= 2f;	
	}

	public IEnumerator RespawnCo(){
		respawnTiming = 2f;
		// The revive count is increased and saved first. This raises the price shown at the next
		// death and turns off the free automatic revive and the ad revive.
		noOfRevive = PlayerPrefs.GetInt ("NoOfRevive");
		noOfRevive += 1;
		PlayerPrefs.SetInt ("NoOfRevive", noOfRevive);
		Reviving = true;
		deathing = true;
		theSEMPlayer.shieldMode = false;
		// The player reappears at x = 0, 3 units above the height of death; dying at y = 12 gives
		// (0, 15, 0).
		respawnPosition = new Vector3 (0f, theSEMPlayer.transform.position.y + 3f, 0f);
		theSEMPlayer.transform.gameObject.SetActive(false);
		theSEMPlayer.canMove = false;
		// With gravity at zero and movement locked, the player hovers under the shield until
		// waitToRespawn has passed.
		theSEMPlayer.GetComponent<Rigidbody2D> ().gravityScale = 0f;
		onDeathScreen.SetActive (false);
		ShieldOfDeath.SetActive (true);
		shieldOfDeathSound.Play ();
		// The player is moved while inactive and then reactivated at the new position.
		theSEMPlayer.transform.position = respawnPosition;
		theSEMPlayer.transform.gameObject.SetActive(true);
		yield return new WaitForSeconds (waitToRespawn);
		theSEMPlayer.canMove = true;
		// Control and a gravity scale of 0.3 come back, and the 3 s GodMood grace period handled
		// in Update begins.
		theSEMPlayer.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
		ShieldOfDeath.SetActive (false);
		cameFromReviving = true;
		cameFromRevivingTimer = 3f;
		Reviving = false;
		deathing = false;
		// Cleared last, so Respawn accepts a new request only after the whole revive sequence has
		// finished.
		coIsRunning = false;	//this is for the delay. stop ppl from spamming buy button	
		}

	/// <summary>
	/// A value of exactly 1 plays the single coin sound; any other value, 0 included, plays the
	/// double sound. coinsForObj keeps only the most recent amount.
	/// </summary>
	public void AddCoins(int coinsToAdd){ //automatically triggered when collided with the coin

		if (coinsToAdd == 1) {
			coinSound.Play ();
		} else {
			doubleCoinSound.Play ();
		}

		coinsForObj = coinsToAdd;     //for objective purpose

		coinCount += coinsToAdd;  //every time the player collects the coin, the coin count is added
		coinText.text = " " + coinCount;  //convert to readable text
		
	}

	public void ResumeGame(){
		thePauseScreen.SetActive (false);
		// Time is set to a tiny positive scale instead of zero, so the scaled WaitForSeconds in
		// Countdown still moves forward. Each 0.000001 s wait lasts about one real second.
		Time.timeScale = 0.000001f;		//choose to count down from the zero.
		// Undoes the halving done in pauseWithBack.
		Muzik.volume = Muzik.volume * 2;
		backOnce = false;
		StartCoroutine (Countdown (4));
		playingSoundOnce = false;
		countodowno.Play ();
		}

	/// <summary>
	/// Counts from the given number down to 1 and shows a label for each step. With 4 this shows
	/// "3", "2", "1", then "GLIDE", at about one real second per step, before restoring normal time
	/// and movement.
	/// </summary>
	IEnumerator Countdown(int seconds){
		count = seconds;

		while(count > 0){

			Resumptiontext.gameObject.SetActive (true);
			if (count == 4) {
				Resumptiontext.text = "3";
			} else if (count == 3) {
				Resumptiontext.text = "2";
			} else if (count == 2) {
				Resumptiontext.text = "1";
			} else if (count == 1) {
				Resumptiontext.text = "GLIDE";
				countodowno.Stop ();
			}

			yield return new WaitForSeconds (0.000001f); //to get back your time in realtime 
			count--;
		}

		Time.timeScale = 1f;   //back to 1 to return to normal gameplaye
		Resumptiontext.gameObject.SetActive (false);
		theSEMPlayer.canMove = true;
	}
 
	/// <summary>
	/// Ends the level without an objective: it saves the coins and an orb count of 0 and skips the
	/// per-level orb records.
	/// </summary>
	public void AYSYes(){  // on are you sure game complete screen
		PlayerPrefs.SetString ("EndthLevel", currentScene);
		PlayerPrefs.SetInt ("CoinCount", coinCount);
		PlayerPrefs.SetInt ("OrbNumber", 0);
		SceneManager.LoadScene ("Game Over");
	}
 
	/// <summary>
	/// Clears the death state so Update stops counting down before the Store scene opens.
	/// </summary>
	public void YesMoreTokens(){
		onDeathActive = false;
		SceneManager.LoadScene ("Store");
	}
 
	/// <summary>
	/// Saves the coins and score, then zeroes every carried-over power-up flag and counter so the
	/// next level's Start adds nothing extra. Only the highest objective reached counts, and a
	/// per-level record is never lowered. Per-level keys exist only for Levels 2–9 and 11–19; any
	/// other scene name updates only the shared keys.
	/// </summary>
	public void OrbChecker(){    //the magical thing that checks
		PlayerPrefs.SetInt ("CoinCount", coinCount);
		PlayerPrefs.SetFloat ("SEGOScoreCount", theSEMScoreManager.scoreCount);
		PlayerPrefs.SetInt ("ActivatedCoinSpinner", 0);
		PlayerPrefs.SetInt ("MoonCoinCount", 0);
		PlayerPrefs.SetInt ("ActivatedHeavensCoin", 0);
		PlayerPrefs.SetInt ("UnicornCoinCount", 0);
		PlayerPrefs.SetInt ("Level3TempoCoinCount", 0);
		PlayerPrefs.SetInt ("Level3TempoScoreCount", 0);

		// Three objectives store 3 for this level without checking the saved best.
		if (objThree) {
			thirdOrb = 3; PlayerPrefs.SetInt ("OrbNumber", thirdOrb);
			PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
			PlayerPrefs.SetString ("EndthLevel", currentScene);
			if (currentScene == "Level 2") {PlayerPrefs.SetInt ("Level2OrbNumber", 3);}
			if (currentScene == "Level 3") {PlayerPrefs.SetInt ("Level3OrbNumber", 3);}
			if (currentScene == "Level 4") {PlayerPrefs.SetInt ("Level4OrbNumber", 3);}
			if (currentScene == "Level 5") {PlayerPrefs.SetInt ("Level5OrbNumber", 3);}
			if (currentScene == "Level 6") {PlayerPrefs.SetInt ("Level6OrbNumber", 3);}
			if (currentScene == "Level 7") {PlayerPrefs.SetInt ("Level7OrbNumber", 3);}
			if (currentScene == "Level 8") {PlayerPrefs.SetInt ("Level8OrbNumber", 3);}
			if (currentScene == "Level 9") {PlayerPrefs.SetInt ("Level9OrbNumber", 3);}
			if (currentScene == "Level 11") {PlayerPrefs.SetInt ("Level11OrbNumber", 3);}
			if (currentScene == "Level 12") {PlayerPrefs.SetInt ("Level12OrbNumber", 3);}
			if (currentScene == "Level 13") {PlayerPrefs.SetInt ("Level13OrbNumber", 3);}
			if (currentScene == "Level 14") {PlayerPrefs.SetInt ("Level14OrbNumber", 3);}
			if (currentScene == "Level 15") {PlayerPrefs.SetInt ("Level15OrbNumber", 3);}
			if (currentScene == "Level 16") {PlayerPrefs.SetInt ("Level16OrbNumber", 3);}
			if (currentScene == "Level 17") {PlayerPrefs.SetInt ("Level17OrbNumber", 3);}
			if (currentScene == "Level 18") {PlayerPrefs.SetInt ("Level18OrbNumber", 3);}
			if (currentScene == "Level 19") {PlayerPrefs.SetInt ("Level19OrbNumber", 3);}
			SceneManager.LoadScene ("Success Game Over");
		}
		else if (objTwo) {
			// Two objectives store 2 only when the saved best is below 3. For example, if Level 5
			// is already at 3, it stays at 3 while OrbNumber becomes 2.
			secondOrb = 2; PlayerPrefs.SetInt ("OrbNumber", secondOrb);
			PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
			PlayerPrefs.SetString ("EndthLevel", currentScene);
			if (currentScene == "Level 2") {
				if (PlayerPrefs.GetInt ("Level2OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level2OrbNumber", 2);}}
			if (currentScene == "Level 3") {
				if (PlayerPrefs.GetInt ("Level3OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level3OrbNumber", 2);}}
			if (currentScene == "Level 4") {
				if (PlayerPrefs.GetInt ("Level4OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level4OrbNumber", 2);}}
			if (currentScene == "Level 5") {
				if (PlayerPrefs.GetInt ("Level5OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level5OrbNumber", 2);}}
			if (currentScene == "Level 6") {
				if (PlayerPrefs.GetInt ("Level6OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level6OrbNumber", 2);}}
			if (currentScene == "Level 7") {
				if (PlayerPrefs.GetInt ("Level7OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level7OrbNumber", 2);}}
			if (currentScene == "Level 8") {
				if (PlayerPrefs.GetInt ("Level8OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level8OrbNumber", 2);}}
			if (currentScene == "Level 9") {
				if (PlayerPrefs.GetInt ("Level9OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level9OrbNumber", 2);}}
			if (currentScene == "Level 11") {
				if (PlayerPrefs.GetInt ("Level11OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level11OrbNumber", 2);}}
			if (currentScene == "Level 12") {
				if (PlayerPrefs.GetInt ("Level12OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level12OrbNumber", 2);}}
			if (currentScene == "Level 13") {
				if (PlayerPrefs.GetInt ("Level13OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level13OrbNumber", 2);}}
			if (currentScene == "Level 14") {
				if (PlayerPrefs.GetInt ("Level14OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level14OrbNumber", 2);}}
			if (currentScene == "Level 15") {
				if (PlayerPrefs.GetInt ("Level15OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level15OrbNumber", 2);}}
			if (currentScene == "Level 16") {
				if (PlayerPrefs.GetInt ("Level16OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level16OrbNumber", 2);}}			
			if (currentScene == "Level 17") {
				if (PlayerPrefs.GetInt ("Level17OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level17OrbNumber", 2);}}
			if (currentScene == "Level 18") {
				if (PlayerPrefs.GetInt ("Level18OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level18OrbNumber", 2);}}
			if (currentScene == "Level 19") {
				if (PlayerPrefs.GetInt ("Level19OrbNumber") < 3) {
					PlayerPrefs.SetInt ("Level19OrbNumber", 2);}}
			SceneManager.LoadScene ("Success Game Over");
		}
		else if (objOne) {
			// One objective stores 1 only when the saved best is below 2.
			firstOrb = 1; PlayerPrefs.SetInt ("OrbNumber", firstOrb); 
			PlayerPrefs.SetFloat ("EndthLevelSlider", slider.value);
			PlayerPrefs.SetString ("EndthLevel", currentScene);
			if (currentScene == "Level 2") {
				if (PlayerPrefs.GetInt ("Level2OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level2OrbNumber", 1);}}
			if (currentScene == "Level 3") {
				if (PlayerPrefs.GetInt ("Level3OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level3OrbNumber", 1);}}
			if (currentScene == "Level 4") {
				if (PlayerPrefs.GetInt ("Level4OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level4OrbNumber", 1);}}
			if (currentScene == "Level 5") {
				if (PlayerPrefs.GetInt ("Level5OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level5OrbNumber", 1);}}
			if (currentScene == "Level 6") {
				if (PlayerPrefs.GetInt ("Level6OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level6OrbNumber", 1);}}
			if (currentScene == "Level 7") {
				if (PlayerPrefs.GetInt ("Level7OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level7OrbNumber", 1);}}
			if (currentScene == "Level 8") {
				if (PlayerPrefs.GetInt ("Level8OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level8OrbNumber", 1);}}
			if (currentScene == "Level 9") {
				if (PlayerPrefs.GetInt ("Level9OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level9OrbNumber", 1);}}
			if (currentScene == "Level 11") {
				if (PlayerPrefs.GetInt ("Level11OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level11OrbNumber", 1);}}
			if (currentScene == "Level 12") {
				if (PlayerPrefs.GetInt ("Level12OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level12OrbNumber", 1);}}
			if (currentScene == "Level 13") {
				if (PlayerPrefs.GetInt ("Level13OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level13OrbNumber", 1);}}
			if (currentScene == "Level 14") {
				if (PlayerPrefs.GetInt ("Level14OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level14OrbNumber", 1);}}
			if (currentScene == "Level 15") {
				if (PlayerPrefs.GetInt ("Level15OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level15OrbNumber", 1);}}
			if (currentScene == "Level 16") {
				if (PlayerPrefs.GetInt ("Level16OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level16OrbNumber", 1);}}
			if (currentScene == "Level 17") {
				if (PlayerPrefs.GetInt ("Level17OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level17OrbNumber", 1);}}
			if (currentScene == "Level 18") {
				if (PlayerPrefs.GetInt ("Level18OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level18OrbNumber", 1);}}
			if (currentScene == "Level 19") {
				if (PlayerPrefs.GetInt ("Level19OrbNumber") < 2) {
					PlayerPrefs.SetInt ("Level19OrbNumber", 1);}}
			SceneManager.LoadScene ("Success Game Over");
		}
		else {
			// With no objective, 0 is written only where the saved best is already below 1, so any
			// earlier result is kept, and the failure scene loads.
			PlayerPrefs.SetString ("EndthLevel", currentScene);
			if (currentScene == "Level 2") {
				if (PlayerPrefs.GetInt ("Level2OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level2OrbNumber", 0);}}
			if (currentScene == "Level 3") {
				if (PlayerPrefs.GetInt ("Level3OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level3OrbNumber", 0);}}
			if (currentScene == "Level 4") {
				if (PlayerPrefs.GetInt ("Level4OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level4OrbNumber", 0);}}
			if (currentScene == "Level 5") {
				if (PlayerPrefs.GetInt ("Level5OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level5OrbNumber", 0);}}
			if (currentScene == "Level 6") {
				if (PlayerPrefs.GetInt ("Level6OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level6OrbNumber", 0);}}
			if (currentScene == "Level 7") {
				if (PlayerPrefs.GetInt ("Level7OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level7OrbNumber", 0);}}
			if (currentScene == "Level 8") {
				if (PlayerPrefs.GetInt ("Level8OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level8OrbNumber", 0);}}
			if (currentScene == "Level 9") {
				if (PlayerPrefs.GetInt ("Level9OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level9OrbNumber", 0);}}
			if (currentScene == "Level 11") {
				if (PlayerPrefs.GetInt ("Level11OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level11OrbNumber", 0);}}
			if (currentScene == "Level 12") {
				if (PlayerPrefs.GetInt ("Level12OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level12OrbNumber", 0);}}
			if (currentScene == "Level 13") {
				if (PlayerPrefs.GetInt ("Level13OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level13OrbNumber", 0);}}
			if (currentScene == "Level 14") {
				if (PlayerPrefs.GetInt ("Level14OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level14OrbNumber", 0);}}
			if (currentScene == "Level 15") {
				if (PlayerPrefs.GetInt ("Level15OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level15OrbNumber", 0);}}
			if (currentScene == "Level 16") {
				if (PlayerPrefs.GetInt ("Level16OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level16OrbNumber", 0);}}
			if (currentScene == "Level 17") {
				if (PlayerPrefs.GetInt ("Level17OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level17OrbNumber", 0);}}
			if (currentScene == "Level 18") {
				if (PlayerPrefs.GetInt ("Level18OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level18OrbNumber", 0);}}
			if (currentScene == "Level 19") {
				if (PlayerPrefs.GetInt ("Level19OrbNumber") < 1) {
					PlayerPrefs.SetInt ("Level19OrbNumber", 0);}}
			PlayerPrefs.SetInt ("OrbNumber", 0); SceneManager.LoadScene ("Game Over");
		}
	}
}
