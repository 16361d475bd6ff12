/*
 * Runs the tenth level's session: coin total, pause and resume, music, death, revival, and the
 * hand-off to an end scene. onDeath opens a countdown that Update drains. A revive can cut it
 * short: automatic with EnergyVinny before any revive is used, paid in tokens through the pause
 * menu, or earned by a finished rewarded ad, each going through Respawn and RespawnCo. Otherwise
 * the countdown ends by saving progress and loading an end scene. NoOfRevive in PlayerPrefs sets
 * the token price shared with the pause menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Level10LevelManager : MonoBehaviour {
	
	/// <summary>
	/// Seconds left on the death screen; onDeath sets it to 10, and Update ends the run when it
	/// reaches zero.
	/// </summary>
	public float onDeathCountDown = 3f;
	
	public float waitToRespawn;
	
	public Level10PlayerController theLevel10Player;
	public Level10PowerUpManager theLevel10PowerUpManager;
	public tenPlatformGen thetenPlatformGen;
	public tenScoreManager thetenScoreManager;
	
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
	public bool backOnce;
	public bool bossOnce;
	
	public void pauseWithBack()
	{
		// The backOnce and playingSoundOnce latches stop repeated Escape presses from replaying
		// the sound or halving the volume again; ResumeGame clears both.
		if(!backOnce){
			Time.timeScale = 0f;
			countodowno.Stop();
			playSoundOnce();
			// Halves whichever track is live; ResumeGame doubles the same track, so both must use
			// the same bossAppearTiming test to stay balanced.
			if(thetenPlatformGen.bossAppearTiming <= 0){
				bossMuzik.volume = bossMuzik.volume/2;
			} else {
				Muzik.volume = Muzik.volume/2;
			}
			thePauseScreen.SetActive (true);
			theLevel10Player.canMove = false;
		} 
		backOnce = true;
	}
	
	public void playSoundOnce()
	{
		if(!playingSoundOnce){
			backSound.Play();
		}
		playingSoundOnce = true;
	}
	
	public void bossMusicChange()
	{
		// Called every frame once the boss is due; the latch limits the swap to the first call.
		if(!bossOnce){
			bossMuzik.Play();
			Muzik.Stop();
		}
		bossOnce = true;
	}
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1;
		Advertisement.Initialize("YOUR_GAME_ID");
		coinText.text = " " + coinCount;
		
		activateCoinSpinnerBefore = PlayerPrefs.GetInt ("ActivatedCoinSpinner");
		
		// Coins carried in from earlier levels: MoonCoinCount 5 and Level3TempoCoinCount 7 start
		// this level at 12. Both keys are zeroed when a run here ends.
		if(activateCoinSpinnerBefore >= 1){
			fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
			previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
			coinCount = fromTheMooncoinCount + previousTempoCoinCount;
			coinText.text = " " + coinCount;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(thetenPlatformGen.bossAppearTiming <= 0){
			bossMusicChange();
		}
		if(Input.GetKeyDown (KeyCode.Escape))
        {
			pauseWithBack ();
        }
		
		deathSplosion.transform.position = theLevel10Player.transform.position;
		deathSplosion.transform.rotation = theLevel10Player.transform.rotation;
		deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);
		
		string scenename = SceneManager.GetActiveScene().name;
		
		
		if(!onDeathActive){
			deathSplosion.SetActive(false);
		}
		
		
		//if sliderMax means the player pass thetenth level (the boss)
		if(sliderMax)
			{
				SceneManager.LoadScene("Success Game Over");
				
			}
		
		
		if(onDeathActive)
		{
			onDeathCountDown -= Time.deltaTime;
			sliderCountdown.value = onDeathCountDown;
			deathing = true;
			
			
			if(deathTimer >= 0){
				deathTimer -= Time.deltaTime;
			}
			
			// After the 0.8-second explosion, a player with EnergyVinny and no revive yet used is
			// revived without the death screen.
			if(deathTimer <= 0){
				deathSplosion.SetActive(false);
				if(theLevel10Player.EnergyVinny && noOfRevive < 1){
					onDeathActive = false;
					Respawn();
				}
			}
			
			// Countdown expired: save coins and score, reset the carry-over keys, then choose the
			// end scene by whether the third objective was met.
			if (onDeathCountDown <= 0)
			{
				PlayerPrefs.SetInt("CoinCount", coinCount);
				PlayerPrefs.SetFloat ("SEGOScoreCount", thetenScoreManager.scoreCount);
				PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
				PlayerPrefs.SetInt ("MoonCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
				PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
				PlayerPrefs.SetInt("NumberthShield", 0);
				
				
				
				if(objThree)
				{
					thirdOrb = 3;
					PlayerPrefs.SetInt("OrbNumber", thirdOrb);
					PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
					PlayerPrefs.SetString ("EndthLevel", scenename);
					PlayerPrefs.SetInt("Level10OrbNumber", 3);
					SceneManager.LoadScene("Success Game Over");
				}
				else 
				{
					PlayerPrefs.SetString ("EndthLevel", scenename);
					// A stored 3 survives a later failed run; only lower values are reset.
					if(PlayerPrefs.GetInt("Level10OrbNumber") < 3) {
						PlayerPrefs.SetInt("Level10OrbNumber", 0);
					}
					PlayerPrefs.SetInt("OrbNumber", 0);
					SceneManager.LoadScene("Game Over");
					
				}
				
			}
			
			
			
		}
		
		if (Reviving){
			
			respawnTiming -= Time.deltaTime;
			
			// Shield animation speed falls with the timer, from 2 at the start of a revive toward
			// 0 two seconds later.
			animShieldOfDeath.speed = respawnTiming;
		}
		
		if(cameFromReviving)
		{
			
			theLevel10Player.tag = "GodMood";
			
			if(cameFromRevivingTimer >= 0){
				
				cameFromRevivingTimer -= Time.deltaTime;
				
			}
			
			// Tag restore: Player with no shield, BlueShieldMode with the normal shield; with only
			// the golden shield active, the tag stays GodMood.
			if(cameFromRevivingTimer <= 0){
				//if neither the player has shield power nor golden shield power up
				if(!theLevel10PowerUpManager.goldenShieldPowerActive && !theLevel10PowerUpManager.shieldPowerActive){
					theLevel10Player.tag = "Player";
				}
				
				if(theLevel10PowerUpManager.shieldPowerActive){
					theLevel10Player.tag = "BlueShieldMode";
				}
				cameFromReviving = false;
			}
		}
	}
	
	public void onDeath()
	{
		// The ad revive is offered only when a rewarded video is ready, and it is hidden again
		// below once any revive has been used.
		if(Advertisement.IsReady("rewardedVideo"))
		{
			ReviveWithAds.SetActive(true);
			
		}
		
		
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		// Hides the death screen only for the automatic EnergyVinny revive that Update performs
		// after the explosion.
		if(theLevel10Player.EnergyVinny){
			if (noOfRevive < 1){
				onDeathScreen.SetActive(false);
			} else {
				onDeathScreen.SetActive(true);
			}
		} else {
			onDeathScreen.SetActive(true);
		}
		
		if(noOfRevive >= 1)
		{
			ReviveWithAds.SetActive(false);
			
		}
		
		// Price rises by 20 per revive used: 0 gives 20, 2 gives 60; TokenRevive in the pause menu
		// charges the same formula.
		TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);
		
		deathTimer = 0.8f;
		deathSplosion.SetActive(true);
		deathSplosionSound.Play();
		
		theLevel10Player.gameObject.SetActive(false);
		
		theBossV1.SetActive(false);
		theBossV2.SetActive(false);
		
		onDeathCountDown = 10; //changed to 10 for ver 1.8 from 6
		onDeathActive = true;
		
	}
	
	public void Respawn()
	{
		onDeathScreen.SetActive(false);
		// coIsRunning keeps a second revive path from starting RespawnCo while one is in progress.
		if(!coIsRunning){
			coIsRunning = true;
			if(adRevive || theLevel10Player.shieldMode){
				StartCoroutine ("RespawnCo");
				
			} else {
				
				theLevel10Player.gameObject.SetActive(false);
			}
		}
		
	}
	
	//revive with ads
	public void reviveWithAds()
	{
		bossMuzik.Stop();
		Muzik.Stop();
		// HandleShowResult runs when the ad closes; music stopped here is restarted there whatever
		// the result.
		ShowOptions show = new ShowOptions {resultCallback = HandleShowResult};
		Advertisement.Show("rewardedVideo", show);
		
	}
	
	private void HandleShowResult(ShowResult result)
	{
		// Only a fully watched ad revives; a skipped or failed ad restores music and removes the
		// ad option.
		if(result == ShowResult.Finished)
		{
			
			if(thetenPlatformGen.bossAppearTiming <= 0){
				bossMuzik.Play();
				Muzik.Stop();
			}
			else {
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
			if(thetenPlatformGen.bossAppearTiming <= 0){
				bossMuzik.Play();
				Muzik.Stop();
			}
			else {
				bossMuzik.Stop();
				Muzik.Play();
			}
			
			
			ReviveWithAds.SetActive(false);
		}
		
		
	}
	
	//shorten the ON DEATH countdown
	public void SkipButton()
	{
		// Each press removes two seconds; a press with 2 or less left ends the run on the next
		// frame.
		onDeathCountDown -= 2f;
	}
	
	//the main respawn function
	public IEnumerator RespawnCo()
	{
		respawnTiming = 2;
		// Persisting the incremented count makes the next death's price and ad offer reflect this
		// revive.
		noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
		noOfRevive++;
		PlayerPrefs.SetInt ("NoOfRevive", noOfRevive);
		Reviving = true;
		deathing = true;
		theLevel10Player.shieldMode = false;
		// The player reappears at x = 0, three units above the death point, with gravity off and
		// bosses hidden until the wait ends.
		respawnPosition = new Vector3(0, theLevel10Player.transform.position.y + 3, 0);
		theLevel10Player.gameObject.SetActive(false);
		
		theLevel10Player.canMove = false;
		theLevel10Player.GetComponent<Rigidbody2D>().gravityScale = 0;
		theBossV1.SetActive(false);
		theBossV2.SetActive(false);
		
		
		onDeathScreen.SetActive(false);
		ShieldOfDeath.SetActive(true);
		shieldOfDeathSound.Play();
		theLevel10Player.transform.position = respawnPosition;
		theLevel10Player.gameObject.SetActive(true);
		
		yield return new WaitForSeconds (waitToRespawn);
		
		
		theLevel10Player.canMove = true;
		theLevel10Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
		ShieldOfDeath.SetActive(false);
		
		
		
		// Brings back whichever boss model the generator's mode marks as current; neither one if
		// both modes are off.
		if(thetenPlatformGen.BossV1mode)
		{
			theBossV1.SetActive(true);
		}
		else if(thetenPlatformGen.BossV2mode)
		{
			theBossV2.SetActive(true);
		}
		
		cameFromReviving = true;
		cameFromRevivingTimer = 3;
		
		Reviving = false;
		deathing = false;
		coIsRunning = false;
	}
	
	//add coins here
	public void AddCoins(int coinsToAdd)
	{
		//play the coin sound
		if (coinsToAdd == 1)
		{
			coinSound.Play();
		}
		else
		{
			doubleCoinSound.Play();
		}
		
		// coinsForObj keeps only the latest pickup's value; any amount other than 1 plays the
		// double-coin sound.
		coinsForObj = coinsToAdd;
		coinCount += coinsToAdd;
		
		coinText.text = " " + coinCount;
		
		
		
	}
	
	//for pausing purposes
	public void ResumeGame()
	{
		thePauseScreen.SetActive (false);
		// A near-zero scale keeps the game frozen while letting Countdown's WaitForSeconds
		// advance: 0.000001 s of game time at this scale is about one real second.
		Time.timeScale = 0.000001f;
		
		if(thetenPlatformGen.bossAppearTiming <= 0){
			bossMuzik.volume = bossMuzik.volume*2;
		} else {
			Muzik.volume = Muzik.volume*2;
		}
		backOnce = false;
		
		StartCoroutine (Countdown (4));//4 secs countdown
		playingSoundOnce = false;
		countodowno.Play();
		
	}
	
	private IEnumerator Countdown (int seconds)
	{
		count = seconds;
		
		while(count > 0){
			
			Resumptiontext.gameObject.SetActive (true);
			
			// Four passes of about one real second each show 3, 2, 1, then GLIDE, after which
			// normal time and player control return.
			if(count == 4)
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
			
			yield return new WaitForSeconds (0.000001f);
			count--;
		}
		
		Time.timeScale = 1f;
		Resumptiontext.gameObject.SetActive (false);
		theLevel10Player.canMove = true;
	}
	
	
	public void AYSYes() //yes back to map
	{
		string scenename = SceneManager.GetActiveScene().name;
		// Leaving from the pause menu records the scene and coins and zeroes OrbNumber, as a
		// failed run does.
		PlayerPrefs.SetString ("EndthLevel", scenename);
		
		PlayerPrefs.SetInt("CoinCount", coinCount);
		PlayerPrefs.SetInt("OrbNumber", 0);
		SceneManager.LoadScene("Game Over");
		
	}
	
	public void YesMoreTokens()
	{
		onDeathActive = false;
		SceneManager.LoadScene("Store"); //for ver 1.8
	}
	
}
