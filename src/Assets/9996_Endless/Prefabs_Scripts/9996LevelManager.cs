/*
 * Runs the level's life cycle: coin tally, pause and resume, death, revives and the move to the
 * game-over scene. onDeath hides the player, shows the death screen and starts a 10-second
 * countdown that Update drains; reaching zero saves coins and score, clears carried-over keys and
 * loads "Game Over". Revives come from a free first revive, a rewarded ad or tokens, and all go
 * through Respawn, guarded by coIsRunning, into RespawnCo. RespawnCo raises the stored revive
 * count that sets later token costs and ad availability. It ends with a three-second grace period
 * that Update enforces through the player's tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level9996LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level9996PlayerController theLevel9996Player;
    public endless9996ScoreManager theendless9996ScoreManager;

    public Level9996PowerUpManager theLevel9996PowerUpManager;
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
    public float onDeathCountDown = 3;
    public Text coinText;
    public bool deathing;
    public int coinsForObj;
    public int fromTheMooncoinCount;
    public int previousTempoCoinCount;
    public int fromTheUnicorncoinCount;
    public int activateCoinSpinnerBefore;
    public int activateUnicornCoinsBefore;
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
    public bool backOnce;

    /// <summary>
    /// backOnce keeps repeated Escape presses from halving the music again; ResumeGame clears it.
    /// Volume 1 becomes 0.5, and further presses are ignored.
    /// </summary>
    public void pauseWithBack()
    {
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2f;
            thePauseScreen.SetActive(true);
            theLevel9996Player.canMove = false;

        }
        backOnce = true;
    }
    /// <summary>
    /// Plays the back sound only once per pause; ResumeGame clears the flag.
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
        // A pause or death screen can leave the scene with time scale 0 when it loads another
        // scene, so it is restored here.
        Time.timeScale = 1f;
        // Ads are set up at start so onDeath can check whether a rewarded video is ready.
        Advertisement.Initialize("UNITY_ADS_GAME_ID");

        coinText.text = " " + coinCount;

        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        //if activate, the moon challenge will add the coins in the main game
        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }


        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (activateUnicornCoinsBefore >= 1)
        {
            fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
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

        string FoundScene = SceneManager.GetActiveScene().name;

        // The explosion follows the player every frame, so when it is switched on it appears where
        // the player died.
        deathSplosion.transform.position = theLevel9996Player.transform.position;
        deathSplosion.transform.rotation = theLevel9996Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        if (onDeathActive)
        {
            // The slider mirrors the countdown, going from 10 to 0 after onDeath.
            onDeathCountDown -= Time.deltaTime;

            sliderCountdown.value = onDeathCountDown;

            deathing = true;


            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);

                // Free revive: with EnergyVinny and no stored revive yet, the player respawns
                // automatically once the 0.8-second explosion ends. onDeath hid the death screen
                // for this case.
                if (theLevel9996Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }



            }

            // Besides saving coins and score, the carry-over keys are cleared so the next run does
            // not restore them in Start.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SGEndlessGOScoreCount", theendless9996ScoreManager.scoreCount);

                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetString("EndthLevel", FoundScene);
                SceneManager.LoadScene("Game Over");
            }
        }

        // The shield animation slows as respawnTiming falls from 2; one second in, it plays at
        // speed 1.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }



        // For 3 seconds after a revive the player is tagged "GodMood". Afterwards the tag returns
        // to "Player" unless a shield power-up is active. With only the golden shield active
        // neither branch matches and the tag stays "GodMood".
        if (cameFromReviving)
        {
            theLevel9996Player.tag = "GodMood";

            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }

            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel9996PowerUpManager.goldenShieldPowerActive && !theLevel9996PowerUpManager.shieldPowerActive)
                {
                    theLevel9996Player.tag = "Player";
                }

                if (theLevel9996PowerUpManager.shieldPowerActive)
                {
                    theLevel9996Player.tag = "BlueShieldMode";
                }

                cameFromReviving = false;
            }
        }
    }

    public void onDeath()
    {

        // The ad button appears only when a rewarded video is ready, and is hidden again below
        // once any revive has been used.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        //if the player hasn't used their free revive
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        if (theLevel9996Player.EnergyVinny)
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

        // Shows the same cost TokenRevive charges: with 2 revives used the label reads "Revive
        // 60".
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));

        deathTimer = 0.8f;

        deathSplosion.SetActive(true);

        deathSplosionSound.Play();

        // The player is deactivated, so its own scripts stop, and only this manager drives the
        // death state.
        theLevel9996Player.gameObject.SetActive(false);

        onDeathCountDown = 10f;

        onDeathActive = true;
    }


    /// <summary>
    /// coIsRunning keeps a second call from starting another RespawnCo while one is running;
    /// RespawnCo clears it when it finishes.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        

        //will check to see if coroutine already ran or not, if ran, return
        if (coIsRunning)
        {
            return;
        }

        coIsRunning = true;

        //if the player has an ad revive or shield active, they'll revive with delay
        if (adRevive || theLevel9996Player.shieldMode)
        {
            StartCoroutine("RespawnCo");
        }

        //otherwise the player stays hidden
        else
        {
            theLevel9996Player.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The music is stopped during the ad; HandleShowResult starts it again on every result.
    /// </summary>
    public void reviveWithAds()
    {
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult saigo)
    {
        // Only a finished ad revives; a skipped or failed one just hides the ad button.
        if (saigo == ShowResult.Finished)
        {
            Muzik.Play();
            reviveAgainWithAds = true;

            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0;

            Respawn();
        }
        else
        {
            Muzik.Play();
            ReviveWithAds.SetActive(false);
        }
    }

    /// <summary>
    /// Each press takes 2 seconds off the death countdown.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown = onDeathCountDown - 2;
    }

    public IEnumerator RespawnCo()
    {
        respawnTiming = 2.0f;

        // The stored count only goes up here and is not cleared in the code shown, so it raises
        // the token price and hides the ad revive for later deaths.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive = noOfRevive + 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        //so that the particles wouldnt be messed up with
        Reviving = true;
        deathing = true;

        theLevel9996Player.shieldMode = false;

        //sets where the player will respawn
        respawnPosition = new Vector3(0, theLevel9996Player.transform.position.y + 3, 0);

        // The player is deactivated before being moved with gravity off, then activated at the new
        // place, held in the shield for waitToRespawn seconds of scaled time.
        theLevel9996Player.gameObject.SetActive(false);

        theLevel9996Player.canMove = false;
        theLevel9996Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel9996Player.transform.position = respawnPosition;

        theLevel9996Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel9996Player.canMove = true;
        // Gravity comes back at 0.3 with movement, and the grace period begins.
        theLevel9996Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    /// <summary>
    /// A value of 1 plays the normal coin sound; any other value, such as 2 from 2x coins, plays
    /// the double sound.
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

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // A tiny time scale instead of 0 lets the countdown coroutine advance:
        // WaitForSeconds(0.000001) of scaled time lasts about 1 real second.
        Time.timeScale = 0.000001f;
        // Undoes the halving done on pause, so 0.5 returns to 1.
        Muzik.volume = Muzik.volume * 2f;

        backOnce = false;

        StartCoroutine(Countdown(4));

        playingSoundOnce = false;
        countodowno.Play();

    }

    /// <summary>
    /// Shows "3", "2", "1", then "GLIDE" for counts 4 down to 1, each for about a real second at
    /// the tiny time scale. It then restores normal time and player movement.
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

        Time.timeScale = 1.0f;

        Resumptiontext.gameObject.SetActive(false);
        theLevel9996Player.canMove = true;
    }

    /// <summary>
    /// Ends the run from the pause screen, saving coins and the scene name but not the score, and
    /// without clearing the carry-over keys.
    /// </summary>
    public void AYSYes()
    {
        string endgameFoundScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", endgameFoundScene);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens()
    {
        // Stops the death countdown before leaving for the store.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
