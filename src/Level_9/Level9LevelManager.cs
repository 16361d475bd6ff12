/*
 * Runs the level's death, revive, pause and coin flow, and saves the run's results to PlayerPrefs
 * before it loads the end scenes. onDeath starts a ten-second death countdown that Update ticks
 * down every frame. A revive, whether automatic, from a token or from a rewarded ad, goes through
 * Respawn, which starts the RespawnCo coroutine. After RespawnCo, Update gives the player a short
 * protected tag. Pausing halves the music volume and freezes time; ResumeGame reverses this and
 * runs a countdown before control returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level9LevelManager : MonoBehaviour
{

    public float waitToRespawn;
    public Level9PlayerController theLevel9Player;
    public Level9PowerUpManager theLevel9PowerUpManager;
    public nineScoreManager thenineScoreManager;
    public GameObject theMainPlayer;
    public int coinCount = 0;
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
    public bool backOnce;
    

    /// <summary>
    /// The backOnce guard stops repeated Escape presses from halving the music volume again while
    /// already paused; ResumeGame clears it.
    /// </summary>
    public void pauseWithBack()
    {
        if(!backOnce)
        {
            Time.timeScale = 0;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theLevel9Player.canMove = false;
        }
         backOnce = true;

    }

    /// <summary>
    /// Plays the back sound at most once per pause, because ResumeGame is the only place that
    /// resets playingSoundOnce.
    /// </summary>
    public void playSoundOnce()
    {
        if(!playingSoundOnce)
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
        coinText.text = " " + coinCount; //COINTEXT
        // A stored value of 1 or more means the run carries coins over, so the starting count is
        // the sum of the two saved counts; the death path in Update resets all three keys to 0.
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
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }
        string SceneTag = SceneManager.GetActiveScene().name;
        // The explosion follows the player every frame so that it appears at the death spot when
        // onDeath activates it.
        deathSplosion.transform.position = theLevel9Player.transform.position;
        deathSplosion.transform.rotation = theLevel9Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);
        if(onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }
        
        // Checked every frame, so while sliderMax stays true the success scene is loaded on each
        // Update.
        if(sliderMax == true)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        if(onDeathActive == true)
        {
            // onDeath sets the countdown to 10, and SkipButton takes 2 off it per press. The
            // slider mirrors the remaining time.
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;
            
            
            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }
            // The explosion shows for the 0.8 seconds set in onDeath. After that, a player with
            // EnergyVinny who has no recorded revives comes back automatically, without waiting
            // for the countdown.
            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
                if (theLevel9Player.EnergyVinny == true && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            // When time runs out, the carry-over keys are cleared and the highest objective
            // reached picks the orb count and scene: three for objThree, two for objTwo, one for
            // objOne, otherwise Game Over.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", thenineScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetInt("NumberthShield", 0);
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", SceneTag);
                    if(SceneTag == "Level 9")
                    {
                        PlayerPrefs.SetInt("Level9OrbNumber", 3);
                    }
                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objTwo)
                {
                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", SceneTag);
                    // The saved best for this level only goes up. If 3 is stored and this run
                    // earns 2, the < 3 check fails and 3 stays.
                    if (SceneTag == "Level 9" && PlayerPrefs.GetInt("Level9OrbNumber") < 3)
                    {
                        PlayerPrefs.SetInt("Level9OrbNumber", 2);
                    }
                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objOne)
                {
                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", SceneTag);
                    if (SceneTag == "Level 9" && PlayerPrefs.GetInt("Level9OrbNumber") < 2)
                    {
                        PlayerPrefs.SetInt("Level9OrbNumber", 1);
                    }
                    SceneManager.LoadScene("Success Game Over");
                }
                else {
                    PlayerPrefs.SetString("EndthLevel", SceneTag);
                    if(SceneTag == "Level 9" && PlayerPrefs.GetInt("Level9OrbNumber") < 1)
                    {
                        PlayerPrefs.SetInt("Level9OrbNumber", 0);
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }
                    
                
                
                
            }

        }
        
        // respawnTiming counts down from the 2 set in RespawnCo, and the shield animation plays at
        // that speed, so it slows as the revive goes on.
        if (Reviving == true)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }
            

        // For 3 seconds after a revive the player carries the "GodMood" tag, which coins also
        // accept. The tag then reverts to "Player", or to "BlueShieldMode" if the blue shield is
        // active. If only the golden shield is active, the tag stays as it is.
        if(cameFromReviving == true)
        {
            theLevel9Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0)
            {
                if (theLevel9PowerUpManager.goldenShieldPowerActive == false && theLevel9PowerUpManager.shieldPowerActive == false)
                {
                    theLevel9Player.tag = "Player";
                }
                if (theLevel9PowerUpManager.shieldPowerActive == true)
                {
                    theLevel9Player.tag = "BlueShieldMode";
                }
                
                cameFromReviving = false;
                
            }
        }
    }

    /// <summary>
    /// The ad revive is offered only when a rewarded video is ready and the player has no recorded
    /// revives. The death screen is skipped only in the automatic EnergyVinny case.
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        if (theLevel9Player.EnergyVinny == true)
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
        
        
        if(noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }
        
        

        // The revive price grows by 20 per earlier revive: 20 with none, 40 after one, 60 after
        // two. TokenRevive charges the same amount.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));
        
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        // The player object is hidden until RespawnCo reactivates it at the new position.
        theLevel9Player.gameObject.SetActive(false);
        onDeathCountDown = 10;
        onDeathActive = true;
    }
    
    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        // coIsRunning stops a second call, from the auto revive, a token or an ad, from starting
        // an overlapping RespawnCo. RespawnCo clears it at the end.
        if (coIsRunning)
        {
            return;
        }
        coIsRunning = true;
        // The coroutine starts only when adRevive or the player's shieldMode is set. Otherwise the
        // player just stays hidden, and coIsRunning stays true.
        if (adRevive == true || theLevel9Player.shieldMode == true)
        {
           StartCoroutine("RespawnCo");
        }
        else
        {
            theLevel9Player.gameObject.SetActive(false);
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
    /// Only a finished video revives. It stops the death countdown and the explosion first, so that
    /// Update does not end the run during the respawn. Any other result only removes the ad button.
    /// </summary>
    void HandleShowResult(ShowResult saigo)
    {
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
    public void SkipButton()
    {
        onDeathCountDown -= 2;
    }

    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;
        // The revive count is reread and stored again, so the next death's price and its ad and
        // auto-revive checks see the increase.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive = noOfRevive + 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
        Reviving = true;
        deathing = true;
        theLevel9Player.shieldMode = false;
        
        // The player respawns at x = 0, 3 units above where it died. Gravity is off and movement
        // is blocked while the shield shows for waitToRespawn seconds.
        respawnPosition = new Vector3(0f, theLevel9Player.transform.position.y + 3f, 0f);
        theLevel9Player.gameObject.SetActive(false);
        theLevel9Player.canMove = false;
        theLevel9Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel9Player.transform.position = respawnPosition;
        theLevel9Player.gameObject.SetActive(true);
        yield return new WaitForSeconds(waitToRespawn);
        theLevel9Player.canMove = true;
        theLevel9Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        cameFromReviving = true;
        cameFromRevivingTimer = 3;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
        
        
    }
    /// <summary>
    /// A value of 1 plays the single coin sound, and any other value plays the double one.
    /// coinsForObj keeps only the latest amount, not a total.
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
        coinCount = coinCount + coinsToAdd;
        coinText.text = " " + coinCount; //COINTEXT
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time is slowed to almost zero rather than 0, so that scaled waits in Countdown still
        // finish. Doubling the volume undoes the halving done when pausing.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();


    }

    /// <summary>
    /// Started with 4, the loop shows "3", "2", "1" and then "FLY", one per pass. Each pass waits
    /// 0.000001 scaled seconds, which at the 0.000001 time scale is about one real second, so the
    /// whole countdown takes about four seconds. Afterwards, normal time and movement are restored.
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
                Resumptiontext.text = "FLY";
                countodowno.Stop();
            }
            // wait 1 seconds
            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        Time.timeScale = 1;
        Resumptiontext.gameObject.SetActive(false);
        theLevel9Player.canMove = true;

    }

    /// <summary>
    /// Leaving from the confirm dialog counts as a loss with no orbs, but the coins collected so
    /// far are still saved.
    /// </summary>
    public void AYSYes()
    {
        string EndthLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", EndthLevel);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    /// <summary>
    /// Stopping the death countdown first keeps Update from loading a game-over scene while the
    /// store loads.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
