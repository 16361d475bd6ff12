/*
 * Runs a play session: the coin tally, pausing with a resume countdown, and the death screen with
 * its timed end. onDeath hides the player, plays an explosion and starts a ten-second countdown
 * that Update advances. At zero, Update saves coins, score and the orb result to PlayerPrefs and
 * loads a game-over scene. Respawn is reached from Update, the ad callback or the pause menu's
 * token revive, and starts RespawnCo when adRevive or the player's shieldMode is set, guarded so
 * only one runs at a time. onDeathActive is the shared switch for the countdown, and the pause
 * menu also sets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level6LevelManager : MonoBehaviour
{
    /// <summary>
    /// onDeath resets this to 10, so the starting 3 only matters before the first death.
    /// </summary>
    public float onDeathCountDown = 3f;

    public float waitToRespawn;

    public Level6PlayerController theLevel6Player;

    public Level6PowerUpManager theLevel6PowerUpManager;

    public sixScoreManager thesixScoreManager;

    public GameObject theMainPlayer;

    /// <summary>
    /// Running total shown in coinText and saved as CoinCount when the level ends.
    /// </summary>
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
    /// <summary>
    /// Holds the last amount passed to AddCoins.
    /// </summary>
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

    /// <summary>
    /// Revives used so far, kept in PlayerPrefs under NoOfRevive. The token price is 20 + 20 × this
    /// value.
    /// </summary>
    public int noOfRevive;

    public GameObject ShieldOfDeath;

    public GameObject ReviveWithAds;

    public bool sliderMax;

    /// <summary>
    /// True while RespawnCo runs, so Respawn cannot start a second one.
    /// </summary>
    public bool coIsRunning;

    public bool reviveAgainWithAds;

    public bool beSafeUnSub;

    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;

    //pauseSound
    public AudioSource backSound;
    public bool playingSoundOnce;

    public AudioSource Muzik;
    public bool backOnce;


    /// <summary>
    /// backOnce makes repeated Escape presses do nothing until ResumeGame clears it. Music is
    /// halved here and doubled again in ResumeGame.
    /// </summary>
    public void pauseWithBack()
    {
        if (!backOnce)
        {
            // At time scale 0, deltaTime is 0, so every timer in Update stops while paused.
            Time.timeScale = 0f;

            countodowno.Stop();

            playSoundOnce();

            Muzik.volume = Muzik.volume / 2f;

            thePauseScreen.SetActive(true);

            theLevel6Player.canMove = false;


        }
        backOnce = true;
    }

    /// <summary>
    /// Plays the pause sound at most once per pause, because ResumeGame clears playingSoundOnce.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }
    
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1;

        Advertisement.Initialize("YOUR_GAME_ID");

        coinText.text = " " + coinCount;

        // If a coin spinner was active earlier, the starting total is MoonCoinCount plus
        // Level3TempoCoinCount, for example 12 + 5 = 17. Otherwise coinCount keeps its inspector
        // value.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if (activateCoinSpinnerBefore > 0)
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
        //Esc toggle
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        // The scene name picks which per-level orb key is written, so the same manager works in
        // "Level 6" and "Level 13".
        string narumi = SceneManager.GetActiveScene().name;

        // The explosion follows the player every frame, so when onDeath shows it, it appears where
        // the player died.
        deathSplosion.transform.position = theLevel6Player.transform.position;

        deathSplosion.transform.rotation = theLevel6Player.transform.rotation;

        deathSplosion.transform.localScale = new Vector3(3, 3, 3);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        // Once sliderMax is set, the success scene loads straight away, and none of the
        // end-of-level saving below runs.
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }


        if (onDeathActive) {

            onDeathCountDown -= Time.deltaTime;

            // The death-screen slider mirrors the seconds left.
            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            // onDeath sets deathTimer to 0.8. When it runs out, the explosion hides, and a player
            // with EnergyVinny and no revives used respawns on their own without a death screen.
            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);

                if (theLevel6Player.EnergyVinny)
                {

                    if (noOfRevive < 1)
                    {
                        onDeathActive = false;

                        Respawn();

                    }

                }

            }


            // Besides saving the result, this resets the carried-over coin and score keys so the
            // next level starts without them.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);

                PlayerPrefs.SetFloat("SEGOScoreCount", thesixScoreManager.scoreCount);

                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);

                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);


                // The highest objective met decides the orb count. The per-level key only rises: a
                // stored 3 stays 3 when only objTwo is met, because the "< 3" check fails.
                if (objThree)
                {
                    thirdOrb = 3;

                    PlayerPrefs.SetInt("OrbNumber", thirdOrb); 
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", narumi);

                    if (narumi == "Level 6")
                    {

                        PlayerPrefs.SetInt("Level6OrbNumber", 3);
                    }
                    else if (narumi == "Level 13")
                    {
                        PlayerPrefs.SetInt("Level13OrbNumber", 3);

                    }

                    SceneManager.LoadScene("Success Game Over");

                } else if (objTwo)
                {
                    secondOrb = 2;

                    PlayerPrefs.SetInt("OrbNumber", secondOrb); 
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", narumi);


                    if (narumi == "Level 6")
                    {
                        if(PlayerPrefs.GetInt("Level6OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level6OrbNumber", 2);
                        }

                    }
                    else if (narumi == "Level 13")
                    {
                        if (PlayerPrefs.GetInt("Level13OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level13OrbNumber", 2);

                        }
                    }

                    SceneManager.LoadScene("Success Game Over");

                } else if (objOne)
                {
                    firstOrb = 1;

                    PlayerPrefs.SetInt("OrbNumber", firstOrb); 
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", narumi);

                    if (narumi == "Level 6")
                    {
                        if (PlayerPrefs.GetInt("Level6OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level6OrbNumber", 1);
                        }

                    }
                    else if (narumi == "Level 13")
                    {
                        if (PlayerPrefs.GetInt("Level13OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level13OrbNumber", 1);

                        }
                    }

                    SceneManager.LoadScene("Success Game Over");

                } else
                {
                    // GetInt returns 0 for a missing key, so this branch writes 0 only when the
                    // key is absent or below 1, and a better earlier result is kept.
                    PlayerPrefs.SetString("EndthLevel", narumi);
                    if(narumi == "Level 6")
                    {
                        if (PlayerPrefs.GetInt("Level6OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level6OrbNumber", 0);
                        }

                    }
                    else if (narumi == "Level 13")
                    {
                        if (PlayerPrefs.GetInt("Level13OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level13OrbNumber", 0);

                        }
                    }

                    PlayerPrefs.SetInt("OrbNumber", 0);

                    SceneManager.LoadScene("Game Over");

                }


            }

        }

        // respawnTiming counts down from 2 during a revive and sets the shield animation's speed,
        // so the animation slows as time passes.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;

            animShieldOfDeath.speed = respawnTiming;

        }

        // After a revive the player is tagged GodMood for cameFromRevivingTimer seconds (3 from
        // RespawnCo). Then the tag becomes Player, or BlueShieldMode if a shield is active. With
        // only the golden shield active, neither branch matches and GodMood stays.
        if (cameFromReviving)
        {
            theLevel6Player.tag = "GodMood";

            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }

            if (cameFromRevivingTimer <= 0)
            {

                if (!theLevel6PowerUpManager.goldenShieldPowerActive && !theLevel6PowerUpManager.shieldPowerActive)
                {
                    theLevel6Player.tag = "Player";

                }

                if (theLevel6PowerUpManager.shieldPowerActive)
                {
                    theLevel6Player.tag = "BlueShieldMode";
                }


                cameFromReviving = false;

            }

        }




    }

    public void onDeath()
    {

        // The ad button is offered when a rewarded ad is ready, and hidden again below once a
        // revive has been used.
        if(Advertisement.IsReady("rewardedVideo"))
        {

            ReviveWithAds.SetActive(true);

        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // With EnergyVinny and no revives used, the death screen stays hidden because Update
        // respawns automatically after deathTimer.
        if (theLevel6Player.EnergyVinny)
        {

            if (noOfRevive < 1)
            {
                onDeathScreen.SetActive(false);


            }
            else
            {
                onDeathScreen.SetActive(true);


            }


        } else
        {
            onDeathScreen.SetActive(true);

        }
        

        if (noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }

        // Shows the token price, for example 60 when two revives have been used. This matches the
        // check in Level6PauseMenu.TokenRevive.
        TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);

        deathTimer = 0.8f;

        deathSplosion.SetActive(true);

 


        deathSplosionSound.Play();

        theLevel6Player.gameObject.SetActive(false);

        // Ten seconds on the death screen; each SkipButton press removes 2.
        onDeathCountDown = 10;

        onDeathActive = true;
    }

    public void Respawn() {

        onDeathScreen.SetActive(false);

        // If a respawn coroutine is already running, the call does nothing.
        if (coIsRunning)
        {
            //prevent from stacking
        }
        else
        {
            coIsRunning = true;

            // When neither adRevive nor shieldMode is set, the player simply stays inactive.
            if (adRevive || theLevel6Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {

                theLevel6Player.gameObject.SetActive(false);

            }

        }

        
        
	}

    public void reviveWithAds()
    {
        // Music stops for the ad, and HandleShowResult restarts it whatever the result.
        Muzik.Stop();

        ShowOptions options = new ShowOptions
        {
            resultCallback = HandleShowResult
        };

        Advertisement.Show("rewardedVideo", options);
        
    }

    void HandleShowResult(ShowResult result)
    {
        // Only a finished ad stops the death countdown and calls Respawn. A skipped or failed ad
        // just hides the ad button, and the countdown keeps running.
        if (result == ShowResult.Finished)
        {

            Muzik.Play();

            reviveAgainWithAds = true;

            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0;

            Respawn();

        }
        else if (result == ShowResult.Skipped)
        {
            Muzik.Play();

            ReviveWithAds.SetActive(false);
        }
        else if (result == ShowResult.Failed)
        {
            Muzik.Play();

            ReviveWithAds.SetActive(false);
        }
    }

    public void SkipButton()
    {

        // From 10, five presses bring the countdown to 0 and end the level.
        onDeathCountDown -= 2;

    }

    public IEnumerator RespawnCo() {

        respawnTiming = 2;

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // The revive is counted and saved before the player returns, so the next death's token
        // price rises by 20.
        noOfRevive++;

        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;

        deathing = true;

        theLevel6Player.shieldMode = false;

        // The player returns at x = 0, three units above the height where it died.
        respawnPosition = new Vector3(0f, theLevel6Player.transform.position.y + 3, 0f);

		theLevel6Player.gameObject.SetActive (false);

        theLevel6Player.canMove = false;

        // Zero gravity holds the player still during waitToRespawn, and gravity goes back to 0.3
        // afterwards.
        theLevel6Player.GetComponent<Rigidbody2D>().gravityScale = 0;

        onDeathScreen.SetActive(false);

        ShieldOfDeath.SetActive(true);

        shieldOfDeathSound.Play();

        theLevel6Player.transform.position = respawnPosition;



        theLevel6Player.gameObject.SetActive(true);

        // WaitForSeconds uses scaled time, so pausing during a respawn makes it last longer.
        yield return new WaitForSeconds(waitToRespawn);

        theLevel6Player.canMove = true;
        theLevel6Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;



        ShieldOfDeath.SetActive(false);

        cameFromReviving = true;
        cameFromRevivingTimer = 3;

		Reviving = false;

        deathing = false;

        coIsRunning = false;

	}

    public void AddCoins(int coinsToAdd)
	{
        // An amount of 1 plays the normal coin sound; any other amount plays the double-coin
        // sound.
        if(coinsToAdd == 1)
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

        // A tiny time scale instead of 0 lets Countdown's WaitForSeconds move forward. 0.000001
        // scaled seconds at this scale takes about one real second, so each number stays up
        // roughly a second.
        Time.timeScale = 0.000001f;

        Muzik.volume = Muzik.volume * 2f;

        backOnce = false;

        StartCoroutine(Countdown(4));

        playingSoundOnce = false;

        countodowno.Play();
    }

    /// <summary>
    /// Started with 4, this shows 3, 2, 1 and "FLY" before restoring full speed and movement.
    /// </summary>
    private IEnumerator Countdown(int seconds)
    {
        count = seconds;

        while (count > 0)
        {
            Resumptiontext.gameObject.SetActive(true);

            if(count == 4)
            {
                Resumptiontext.text = "3";
            }
            else if(count == 3)
            {
                Resumptiontext.text = "2";
            }
            else if (count == 2)
            {
                Resumptiontext.text = "1";
            }
            else if (count == 1)
            {
                Resumptiontext.text = "FLY";

                countodowno.Stop();
            }

            yield return new WaitForSeconds(0.000001f);

            count--;
        }

        Time.timeScale = 1;

        Resumptiontext.gameObject.SetActive(false);

        theLevel6Player.canMove = true;
    }

    /// <summary>
    /// Leaving to the map counts as a game over with zero orbs, and the current coin count is
    /// saved.
    /// </summary>
    public void AYSYes()
    {
        string narumi = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", narumi);

        PlayerPrefs.SetInt("CoinCount", coinCount);

        PlayerPrefs.SetInt("OrbNumber", 0);

        SceneManager.LoadScene("Game Over");
    }

    //THIS AYS YES IS FOR THE TOKEN THING
    public void YesMoreTokens()
    {
        // Clearing onDeathActive first stops the death countdown from ending the level while the
        // store loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }

}
