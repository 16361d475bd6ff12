/*
 * Runs one level's session state: coin total and its on-screen text, pause and resume, the death
 * countdown, and the revive flow. A death starts in onDeath, which hides the player and bosses and
 * arms two timers that Update counts down each frame. A revive (free energy revive, token revive
 * or finished ad) clears onDeathActive and calls Respawn, which runs RespawnCo. RespawnCo then
 * hands off to a short period in which Update tags the player "GodMood". If the countdown runs out
 * first, Update writes the run's results to PlayerPrefs and loads a Game Over or Success scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Level30LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level30PlayerController theLevel30Player;
    public Level30PowerUpManager theLevel30PowerUpManager;
    public thirtyPlatformGen thethirtyPlatformGen;
    public thirtyScoreManager thethirtyScoreManager;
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

    /// <summary>
    /// Count of revives already used in this run, read from "NoOfRevive". Each revive costs 20 + 20
    /// × this value, and the free energy revive is offered only while it is 0.
    /// </summary>
    public int noOfRevive;

    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;
    /// <summary>
    /// Seconds left on the death screen; onDeath sets it to 10, Update lowers it by frame time, and
    /// SkipButton takes 2 off per press.
    /// </summary>
    public float onDeathCountDown = 3f;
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
    public AudioSource bossMuzik;
    public bool playingSoundOnce;

    public AudioSource Muzik;

    /// <summary>
    /// Stays true from a pause until ResumeGame, so repeated Escape presses cannot halve the music
    /// volume again.
    /// </summary>
    public bool backOnce;
    public bool bossOnce;

//VARIABLES = ABOVE LINE 
//================================================================
    public void pauseWithBack()
    {
        if(!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            if(thethirtyPlatformGen.bossAppearTiming <= 0)
            {
                // Only the track that is currently playing is halved. ResumeGame doubles the same
                // track, so 0.8 drops to 0.4 and comes back to 0.8.
                bossMuzik.volume = bossMuzik.volume / 2;
            }
            else 
            {
                Muzik.volume = Muzik.volume / 2;
            }

            thePauseScreen.SetActive(true);
            theLevel30Player.canMove = false;
        }
        backOnce = true;
    }
    public void playSoundOnce()
    {
        // Latches so the back sound plays once per pause; ResumeGame clears the latch.
        if(!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }
    public void bossMusicChange()
    {
        // Update calls this every frame once the boss timer reaches zero, so the latch keeps the
        // boss track from restarting each frame.
        if(!bossOnce)
        {
            bossMuzik.Play();
            Muzik.Stop();
        }
        bossOnce = true;
    }
    void Start()
    {
        // Time.timeScale carries across scene loads, so the level is forced back to normal speed
        // even if the previous scene left it paused.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        // When a coin spinner was active before this scene, the two carried-over totals are added
        // together, e.g. 12 moon coins + 30 tempo coins start the level at 42.
        if(activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
    }

    void Update()
    {
        if (thethirtyPlatformGen.bossAppearTiming <= 0)
        {
            bossMusicChange();
        }


        if(Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        string currentLevel = SceneManager.GetActiveScene().name;
        // The explosion object follows the player every frame, so it appears where the player died
        // when onDeath activates it.
        deathSplosion.transform.position = theLevel30Player.transform.position;
        deathSplosion.transform.rotation = theLevel30Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if(onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }

        // Nothing in this class sets sliderMax; once it is true, the Success scene loads on that
        // frame.
        if(sliderMax == true)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Success Game Over");
        }

        if(onDeathActive == true)
        {


            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            // After 0.8 s the explosion is hidden. If the player has energy and no revive has been
            // used yet, the revive happens automatically without the death screen.
            if(deathTimer >= 0)
            {
                deathTimer = deathTimer - Time.deltaTime;
            }

            if(deathTimer <= 0)
            {

                deathSplosion.SetActive(false);

                if(theLevel30Player.EnergyVinny == true && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            // The death screen timed out with no revive. The coin and score results are saved, and
            // the carried-over coin, score and shield keys are cleared to 0 so the next run starts
            // fresh.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", thethirtyScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetInt("NumberthShield", 0);

                // A run that met the third objective stores 3 orbs, the slider progress and the
                // level name, then goes to the success scene instead of Game Over.
                if(objThree == true)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", currentLevel);
                    PlayerPrefs.SetInt("Level30OrbNumber", 3);
                    UnityEngine.SceneManagement.SceneManager.LoadScene("Success Game Over");
                }
                else 
                {
                    PlayerPrefs.SetString("EndthLevel", currentLevel);
                    //if orb = 2, and we continue orb = 0, N0003
                    if(PlayerPrefs.GetInt("Level30OrbNumber") < 3 )
                    {
                        // A stored value of 3 from an earlier full clear is kept; anything lower
                        // resets to 0.
                        PlayerPrefs.SetInt("Level30OrbNumber", 0);
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);

                    UnityEngine.SceneManagement.SceneManager.LoadScene("Game Over");
                }
            }
        }

        // During RespawnCo the shield animation speed follows the remaining time, falling from 2
        // toward 0 over the respawn.
        if(Reviving == true)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // For cameFromRevivingTimer seconds (3 after RespawnCo), the player carries the "GodMood"
        // tag. After that the tag becomes "BlueShieldMode" if a normal shield is active, or
        // "Player" if neither shield is active. With only the golden shield active it stays
        // "GodMood".
        if(cameFromReviving == true)
        {
            theLevel30Player.tag = "GodMood";

            if(cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer = cameFromRevivingTimer - Time.deltaTime;
            }

            if(cameFromRevivingTimer <= 0)
            {
                if(theLevel30PowerUpManager.goldenShieldPowerActive == false && theLevel30PowerUpManager.shieldPowerActive == false)
                {
                    theLevel30Player.tag = "Player";
                }

                if(theLevel30PowerUpManager.shieldPowerActive == true)
                {
                    theLevel30Player.tag = "BlueShieldMode";
                }

                cameFromReviving = false;

            }
        }
    }

    /// <summary>
    /// Called when the player dies; it decides which revive options are shown and arms both death
    /// timers.
    /// </summary>
    public void onDeath()
    {
        if(Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // With energy and no revive used, the death screen stays hidden because Update will revive
        // automatically after deathTimer.
        if(theLevel30Player.EnergyVinny == true)
        {
            if(noOfRevive < 1)
            {
                onDeathScreen.SetActive(false);
            }
            else if(noOfRevive >= 1)
            {
                onDeathScreen.SetActive(true);
            }
        }
        else if (theLevel30Player.EnergyVinny == false)
        {
            onDeathScreen.SetActive(true);
        }

        if(noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }

        // The price shown here matches the one TokenRevive charges, e.g. 40 after one revive and
        // 60 after two.
        TokenCounterText.text = "Revive " + (20 + (20*noOfRevive));
        
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel30Player.gameObject.SetActive(false);
        theBossV1.SetActive(false);
        theBossV2.SetActive(false);

        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    /// <summary>
    /// Entry point for every revive path; the coIsRunning flag stops a second RespawnCo from
    /// starting while one is running.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        if(coIsRunning == true)
        {
            return;
        }
        else 
        {
            coIsRunning = true;
            // The respawn coroutine starts only when adRevive or the player's shieldMode is set.
            // Otherwise the player simply stays inactive.
            if(adRevive == true || theLevel30Player.shieldMode == true)
            {
                StartCoroutine("RespawnCo");
            } 
            else
            {
                theLevel30Player.gameObject.SetActive(false);
            }    
        }
    }

    public void reviveWithAds()
    {
        bossMuzik.Stop();
        Muzik.Stop();

        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// A finished ad clears the death state and revives the player. A skipped or failed ad only
    /// hides the ad button, so the death countdown keeps running.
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

    /// <summary>
    /// Shortens the death screen by 2 s per press; Update then ends the run as soon as the value
    /// reaches 0.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown = onDeathCountDown - 2f;
    }

    public IEnumerator RespawnCo() 
    {
        respawnTiming = 2f;

        // Each completed revive is persisted, which raises the next token price by 20 and turns
        // off the free energy revive.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive = noOfRevive + 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;

        theLevel30Player.shieldMode = false;

        // The player reappears at x = 0, three units above where it died, held still with zero
        // gravity until waitToRespawn passes.
        respawnPosition = new Vector3(0f, theLevel30Player.transform.position.y + 3, 0);

        theLevel30Player.gameObject.SetActive(false);
        theLevel30Player.canMove = false;

        theLevel30Player.GetComponent<Rigidbody2D>().gravityScale = 0f;


        theBossV1.SetActive(false);
        theBossV2.SetActive(false);
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();

        theLevel30Player.transform.position = respawnPosition;
        theLevel30Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel30Player.canMove = true;
        theLevel30Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;

        ShieldOfDeath.SetActive(false);

        // Only the boss whose mode flag the platform generator currently holds is brought back.
        if(thethirtyPlatformGen.BossV1mode == true)
        {
            theBossV1.SetActive(true);
        }
        else if (thethirtyPlatformGen.BossV2mode == true)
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
    /// A single coin plays the normal sound and any other amount plays the double sound;
    /// coinsForObj keeps the amount of the latest pickup.
    /// </summary>
    public void AddCoins(int coinsToAdd)
    {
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
        // A near-zero rather than zero time scale lets Countdown's scaled waits finish. Each wait
        // of 0.000001 s at scale 0.000001 takes about one real second.
        Time.timeScale = 0.000001f;
        StartCoroutine(Countdown (4));

        if(thethirtyPlatformGen.bossAppearTiming <= 0)
        {
            bossMuzik.volume = bossMuzik.volume * 2;
        }
        else 
        {
            Muzik.volume = Muzik.volume * 2;
        }

        // Clearing both latches allows the next Escape press to pause again and play the back
        // sound.
        backOnce = false;
        playingSoundOnce = false;

        countodowno.Play();
    }
    /// <summary>
    /// Starting from 4, the four passes show "3", "2", "1" and "GLIDE", about one real second each.
    /// Normal speed and player control return only after the last one.
    /// </summary>
    private IEnumerator Countdown (int seconds) 
    {
        count = seconds;

        while( count > 0 )
        {
            Resumptiontext.gameObject.SetActive(true);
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
            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel30Player.canMove = true;
    }

    /// <summary>
    /// Quitting from the pause screen keeps the coins but records no orbs.
    /// </summary>
    public void AYSYes()
    {
        string currentLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", currentLevel);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        UnityEngine.SceneManagement.SceneManager.LoadScene("Game Over");
    }
    /// <summary>
    /// Clearing onDeathActive stops the death countdown in Update before the Store scene loads.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        UnityEngine.SceneManagement.SceneManager.LoadScene("Store");
    }
}
