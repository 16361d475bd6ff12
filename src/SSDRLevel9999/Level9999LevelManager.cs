/*
 * Runs one endless level's coin total, pause and resume, and the death, revive and game-over flow.
 * Start rebuilds the coin count from values carried over in PlayerPrefs. onDeath opens a
 * ten-second window that Update counts down; this ends either in Respawn (automatically, or after
 * a finished rewarded ad) or in saving results and loading "Game Over". RespawnCo puts the player
 * back above where they died and sets a timer that Update uses to keep the player tagged as
 * protected before restoring the tag to match the active power-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level9999LevelManager : MonoBehaviour 
{
    public float waitToRespawn;
    public Level9999PlayerController theLevel9999Player;
    public endless9999ScoreManager theendless9999ScoreManager;
    public Level9999PowerUpManager theLevel9999PowerUpManager;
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
    /// backOnce makes repeated Escape presses act once, so the music volume is halved only once;
    /// ResumeGame doubles it back and clears the flag.
    /// </summary>
    public void pauseWithBack()
    {
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theLevel9999Player.canMove = false;
        }
        backOnce = true;
    }
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }
    // Use this for initialization
    void Start () 
    {
        Time.timeScale = 1;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        // A value of 1 or more in either flag adds the saved carry-over coins to the stored coin
        // count. If both flags are set, the second block runs last and its sum replaces the first.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (activateUnicornCoinsBefore >= 1) {
            fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }
        string CurrentScene = SceneManager.GetActiveScene().name;
        // The explosion object follows the player every frame, so it appears where the player was
        // when onDeath enables it.
        deathSplosion.transform.position = theLevel9999Player.transform.position;
        deathSplosion.transform.rotation = theLevel9999Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);
        if (onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }
        // While the death window is open, the slider mirrors the remaining seconds, starting from
        // the 10 that onDeath sets.
        if (onDeathActive == true)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;
            if (deathTimer >= 0f)
            {
                deathTimer -= Time.deltaTime;
            }
            // After the 0.8 s explosion, an EnergyVinny player who has not yet used a revive is
            // respawned with no prompt. Clearing onDeathActive first stops the game-over branch
            // below from also firing.
            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);
                if (theLevel9999Player.EnergyVinny)
                {
                    if (noOfRevive < 1)
                    {
                        onDeathActive = false;
                        Respawn();
                    }
                }
                
            }
            // When time runs out, coins and score are saved and every carry-over key is zeroed so
            // the next run starts fresh. The scene name is stored so the Game Over scene knows
            // which level ended.
            if (onDeathCountDown <= 0f)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SEEndlessGOScoreCount", theendless9999ScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);

                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetString("EndthLevel", CurrentScene);
                SceneManager.LoadScene("Game Over");
            }
        }
        // respawnTiming starts at 2 in RespawnCo and drops each frame, so the shield animation
        // slows toward a stop over about two seconds.
        if (Reviving == true)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }
        if (cameFromReviving == true)
        {
            theLevel9999Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            // After the 3 s grace period the tag goes back to "Player", or to "BlueShieldMode" if
            // the blue shield is active. If only the golden shield is active, neither condition is
            // met and the tag stays "GodMood".
            if (cameFromRevivingTimer <= 0f)
            {
                if (theLevel9999PowerUpManager.goldenShieldPowerActive == false && theLevel9999PowerUpManager.shieldPowerActive == false)
                {
                    theLevel9999Player.tag = "Player";
                }
                if (theLevel9999PowerUpManager.shieldPowerActive == true)
                {
                    theLevel9999Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }
        
    }
    /// <summary>
    /// The revive button is shown only when a rewarded ad is ready, and it is hidden again once the
    /// player has already revived. NoOfRevive is read from PlayerPrefs, so the count lasts beyond
    /// this scene.
    /// </summary>
    public void onDeath()
    {
        if(Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // An EnergyVinny player with no revives used gets no death screen, because Update will
        // respawn them once the explosion ends.
        if(theLevel9999Player.EnergyVinny)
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
        // The revive price grows by 20 for each revive already used: 0 shows "Revive 20", 1 shows
        // "Revive 40".
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel9999Player.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;

    }
    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        // coIsRunning keeps a second call from starting another RespawnCo while one is already in
        // progress.
        if (coIsRunning == true)
        { 
        }
        else
        {
            coIsRunning = true;
            // Respawn only brings the player back when adRevive or the player's shieldMode is
            // true. Otherwise the player stays hidden.
            if (adRevive == true || theLevel9999Player.shieldMode == true)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel9999Player.gameObject.SetActive(false);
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
    /// Only a finished ad revives the player. A skipped or failed ad just brings the music back and
    /// hides the ad button, leaving the death countdown running.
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
    /// Each press cuts 2 s from the death countdown, so the player reaches the Game Over scene
    /// sooner.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown -= 2f;
    }
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;
        // The revive count is raised and saved before anything else, so later deaths show a higher
        // price and skip both the automatic revive and the ad option.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
        Reviving = true;
        deathing = true;
        theLevel9999Player.shieldMode = false;
        // The player is placed at x = 0, three units above where they died, and gravity is turned
        // off while the shield plays.
        respawnPosition = new Vector3(0, theLevel9999Player.transform.position.y + 3, 0);

        theLevel9999Player.gameObject.SetActive(false);
        theLevel9999Player.canMove = false;
        theLevel9999Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
    
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        
        theLevel9999Player.transform.position = respawnPosition;
        theLevel9999Player.gameObject.SetActive(true);
        // The player reappears right away but cannot move until waitToRespawn has passed. Gravity
        // then returns at 0.3, and the 3 s protected period in Update begins.
        yield return new WaitForSeconds(waitToRespawn);
        theLevel9999Player.canMove = true;
        theLevel9999Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;

    }

    /// <summary>
    /// An amount of 1 plays the single coin sound. Any other amount, including 0, plays the double
    /// sound. coinsForObj keeps the last amount that was added.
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
        // A near-zero time scale keeps the game frozen while still letting the countdown coroutine
        // run. Setting it to exactly 0 would keep WaitForSeconds from ever finishing.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }
    /// <summary>
    /// The displayed number is one less than count: 4 shows "3", 3 shows "2", 2 shows "1", and 1
    /// shows "GLIDE". Each step waits 0.000001 scaled seconds, which at the 0.000001 time scale is
    /// about one real second. After that, normal speed and player control return.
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
        theLevel9999Player.canMove = true;
    }
    /// <summary>
    /// Quitting from the confirm dialog saves coins and the level name for the Game Over scene and
    /// zeroes OrbNumber. Unlike the timeout path, it leaves the carry-over keys as they are.
    /// </summary>
    public void AYSYes()
    {
        string CurrentScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", CurrentScene);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }
    public void YesMoreTokens()
    {
        // The death window is closed before leaving, so the countdown no longer drives the slider
        // or the game-over save.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
