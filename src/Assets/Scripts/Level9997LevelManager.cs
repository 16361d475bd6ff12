/*
 * Runs one level's play session: the coin tally, pausing and resuming, and the flow from death to
 * revive or game over. Start restores a carried-over coin total from PlayerPrefs, and AddCoins
 * adds to it as coins are picked up. onDeath opens a ten-second death window that Update counts
 * down to the Game Over scene, unless a revive path clears onDeathActive and calls Respawn.
 * RespawnCo then lifts the player under a shield and leaves a three-second GodMood tag. Flags such
 * as onDeathActive, coIsRunning and backOnce are shared with the pause menu and keep repeated
 * calls from acting twice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Audio;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing;

public class Level9997LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level9997PlayerController theLevel9997Player;

    public endless9997ScoreManager theendless9997ScoreManager;
    public Level9997PowerUpManager theLevel9997PowerUpManager;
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
    /// <summary>
    /// Seconds left before the game-over scene loads. onDeath resets it to 10, and SkipButton takes
    /// 2 off each press.
    /// </summary>
    public float onDeathCountDown = 3f;
    public Text coinText;
    public bool deathing;

    public int coinsForObj;
    public int fromTheMooncoinCount;
    public int previousTempoCoinCount;
    public int fromTheUnicorncoinCount;

    /// <summary>
    /// Nonzero when a coin spinner was active earlier in the run. Start reads it from PlayerPrefs
    /// to decide whether to restore the carried coin total.
    /// </summary>
    public int activateCoinSpinnerBefore;
    public int activateUnicornCoinsBefore;

    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;

    public GameObject deathSplosion;
    public Animator deathAnim;
    public  float deathTimer;

    public bool cameFromReviving;
    public float cameFromRevivingTimer;

    public Slider sliderCountdown;
    public float respawnTiming;
    public Animator animShieldOfDeath;

    public float shieldOfDeathTiming;
    public Text TokenCounterText;

    /// <summary>
    /// Revives already used, kept in PlayerPrefs under NoOfRevive. It sets the token price of 20 +
    /// 20 × count and decides whether an EnergyVinny player gets the free automatic revive.
    /// </summary>
    public int noOfRevive;

    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;

    /// <summary>
    /// True while a respawn is under way, so further Respawn calls return at once. RespawnCo clears
    /// it when it ends.
    /// </summary>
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

    public void pauseWithBack()
    {
        // backOnce stops a second Escape press from halving the music volume again before
        // ResumeGame doubles it back.
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theLevel9997Player.canMove = false;
        }
        backOnce = true;
    }

    public void playSoundOnce()
    {
        // Plays the back sound once per pause; ResumeGame clears the flag.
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
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        coinText.text = " " + coinCount;

        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            // Example: MoonCoinCount 5 and Level3TempoCoinCount 12 give a starting count of 17.
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }

        // When both flags are set this block runs last, so the heavens total replaces the spinner
        // total instead of adding to it.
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

        // Read each frame because it is saved as EndthLevel when the countdown ends.
        string theLevel = SceneManager.GetActiveScene().name;
        // Keeps the explosion on the player, so onDeath shows it where the player was hit.
        deathSplosion.transform.position = theLevel9997Player.transform.position;
        deathSplosion.transform.rotation = theLevel9997Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3 (3f, 3f, 3f);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            // The slider shows the seconds left, falling from 10 to 0.
            sliderCountdown.value = onDeathCountDown;
            deathing = true;

            if (deathTimer >= 0f)
            {
                deathTimer -= Time.deltaTime;
            }
            // After the 0.8 s explosion it is hidden. An EnergyVinny player with no revives used
            // is respawned for free, and onDeathActive is cleared first so the countdown stops.
            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);

                if (theLevel9997Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            // Reached only while onDeathActive stays true. Every revive path clears that flag,
            // which freezes the countdown.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount); //SETS THE COUNT IN PLAYERPREFS SO IT CAN BE CALLED IN THE GAME OVER SCREEN
                PlayerPrefs.SetFloat("TTEndlessGOScoreCount", theendless9997ScoreManager.scoreCount);

                //SET ALL POWER UP COUNTDOWNS AS 0
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                // Zeroes the power-up carry-over keys so the next Start does not restore these
                // coins.
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

                PlayerPrefs.SetString("EndthLevel", theLevel);  //SETS THE LEVEL BEFORE GAME OVER SCREEN
                SceneManager.LoadScene("Game Over");
            }
        }
        
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            // The shield animation plays at respawnTiming speed, so it slows as the timer falls
            // from 2.
            animShieldOfDeath.speed = respawnTiming;
        }

        // For 3 seconds after a revive the player is tagged GodMood. After that the tag returns to
        // Player, or to BlueShieldMode if the normal shield is active. It stays GodMood while only
        // the golden shield is active.
        if (cameFromReviving)
        {
            theLevel9997Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel9997PowerUpManager.goldenShieldPowerActive && !theLevel9997PowerUpManager.shieldPowerActive)
                {
                    theLevel9997Player.tag = "Player";
                }
                if (theLevel9997PowerUpManager.shieldPowerActive)
                {
                    theLevel9997Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }
    }

    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // On a free EnergyVinny revive the death screen stays hidden, because Update respawns the
        // player after the explosion.
        if (theLevel9997Player.EnergyVinny)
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
        // Example: with noOfRevive 2 the button reads "Revive 60".
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));

        deathTimer = 0.8f;
        deathSplosion.SetActive(true);

        deathSplosionSound.Play();

        theLevel9997Player.gameObject.SetActive(false);
        // Restarts the window at 10 seconds; Update counts it down only while onDeathActive is
        // set.
        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        if (coIsRunning)
        {
            return;
        }
        coIsRunning = true;
        // The coroutine starts only for an ad revive or a shielded player.
        if (adRevive || theLevel9997Player.shieldMode)
        {
            // Started by name, so the string must match the RespawnCo method.
            StartCoroutine("RespawnCo");
        } else
        {
            theLevel9997Player.gameObject.SetActive(false);
        }
    }

    public void reviveWithAds()
    {
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        // The result arrives later through HandleShowResult, not as a return value.
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }


    private void HandleShowResult(ShowResult saigo)
    {
        // Only a fully watched video revives the player. A skipped or failed ad just restores
        // music and removes the ad option.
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
        onDeathCountDown -= 2;
    }
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // The count rises on each coroutine revive, so the next token price goes up by 20.
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;
        theLevel9997Player.shieldMode = false;

        // Puts the player back at x 0 and z 0, 3 units above where they died.
        respawnPosition = new Vector3 (0f, theLevel9997Player.transform.position.y + 3f, 0f);
        theLevel9997Player.gameObject.SetActive(false);

        theLevel9997Player.canMove = false;
        // Gravity is off while the shield holds the player in place, and is set to 0.3 once
        // waitToRespawn has passed.
        theLevel9997Player.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);

        shieldOfDeathSound.Play();

        theLevel9997Player.transform.position = respawnPosition;
        theLevel9997Player.gameObject.SetActive(true);
        yield return new WaitForSeconds(waitToRespawn);

        theLevel9997Player.canMove = true;
        theLevel9997Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);

        cameFromReviving = true;
        // Starts the three-second GodMood period that Update handles.
        cameFromRevivingTimer = 3f;

        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    public void AddCoins(int coinsToAdd)
    {
        // A single coin plays the normal sound, and any other amount plays the double-coin sound.
        if (coinsToAdd == 1)
        {
            coinSound.Play();
        } else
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
        // A tiny scale is used instead of 0 so that Countdown's scaled WaitForSeconds(0.000001)
        // still finishes, after about one real second.
        Time.timeScale = .000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }

    /// <summary>
    /// Called with 4, it shows 3, 2, 1 and then GLIDE, one step per real second, before it restores
    /// time and movement.
    /// </summary>
    private IEnumerator Countdown(int seconds)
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
            yield return new WaitForSeconds(.000001f);
            count--;
        }
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel9997Player.canMove = true;
    }

    public void AYSYes()
    {
        string theLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", theLevel);
        // Saved so the Game Over scene can read the final coin total.
        PlayerPrefs.SetInt("CoinCount", coinCount); //SETS THE COUNT IN PLAYERPREFS SO IT CAN BE CALLED IN THE GAME OVER SCREEN
        PlayerPrefs.SetInt("OrbNumber", 0);  //SETS THE ORB NUMBER TO 0
        SceneManager.LoadScene("Game Over");

    }

    public void YesMoreTokens()
    {
        // Clears onDeathActive so the death countdown cannot load Game Over before the Store scene
        // takes over.
        onDeathActive = false;

        SceneManager.LoadScene("Store");
    }
}
