/*
 * Runs one level's death, revive, pause and end-of-run flow, and keeps the run's coin total.
 * onDeath hides the player, shows the death screen and starts a ten-second countdown that Update
 * drains each frame. A revive goes through Respawn and RespawnCo, which put the player back under
 * a shield and then give a three-second grace tag. A revive comes from tokens via the pause menu,
 * a rewarded ad, or happens automatically for an EnergyVinny player who has not yet revived. When
 * the countdown runs out, Update saves coins, score and orb results to PlayerPrefs and loads the
 * success or game-over scene. The pause menu, coin and power-up scripts share state with it
 * through public fields such as onDeathActive, noOfRevive and coinCount.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class Level22LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level22PlayerController theLevel22Player;
    public Level22PowerUpManager theLevel22PowerUpManager;

    public two22ScoreManager thetwo22ScoreManager;

    public GameObject theMainPlayer;

    /// <summary>
    /// coinCount is the running total shown in coinText; AddCoins raises it and the end of the run
    /// stores it under CoinCount.
    /// </summary>
    public int coinCount, coinHolder;

    public bool respawnCoActive, adRevive, Reviving;

    public Vector3 respawnPosition;

    public bool activateUnicorn, activateMoon;

    public float UnicornCountDown, MoonCountDown;

    public GameObject onDeathScreen;

    public float onDeathCountDown = 3f;

    public bool onDeathActive;

    public Text coinText;
    public bool deathing;
    /// <summary>
    /// Holds the amount passed to the latest AddCoins call.
    /// </summary>
    public int coinsForObj;
    public bool objOne, objTwo, objThree;
    public int firstOrb, secondOrb, thirdOrb;
    public Slider slider;

    /// <summary>
    /// Loaded in Start from PlayerPrefs to carry coins over from a previous section.
    /// </summary>
    public int fromTheMooncoinCount, previousTempoCoinCount, activateCoinSpinnerBefore;

    /// <summary>
    /// Set by pauseWithBack and cleared by ResumeGame, so that only one pause runs at a time.
    /// </summary>
    public bool backOnce;
    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;

    public GameObject deathSplosion;
    public Animator deathAnim;
    public float deathTimer;

    //Dont let me end instantly Pls
    public bool cameFromReviving;
    public float cameFromRevivingTimer;

    //Slider Countdown
    public Slider sliderCountdown;

    //Let me respawn Pls
    public float respawnTiming;

    public Animator animShieldOfDeath;

    public float shieldOfDeathTiming;
    public Text TokenCounterText;

    /// <summary>
    /// Revives used so far, read from the NoOfRevive pref and increased by RespawnCo; it sets the
    /// token cost and hides the ad option after the first revive.
    /// </summary>
    public int noOfRevive;

    public GameObject ShieldOfDeath, ReviveWithAds;

    /// <summary>
    /// While true, Update loads the success scene.
    /// </summary>
    public bool sliderMax;

    public bool coIsRunning;

    public bool reviveAgainWithAds;
    // Audio
    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;
    public bool beSafeUnSub;


    /// <summary>
    /// Opens the pause screen with time frozen and the music halved. Because of backOnce, repeated
    /// Escape presses do nothing until ResumeGame runs, so the volume is halved only once per
    /// pause.
    /// </summary>
    public void pauseWithBack()
    {
        if (backOnce == false)
        {

            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2f;
            thePauseScreen.SetActive(true);
            theLevel22Player.canMove = false;
        }
        backOnce = true;
    }
    /// <summary>
    /// Plays the back sound only on the first call after ResumeGame resets playingSoundOnce.
    /// </summary>
    public void playSoundOnce()
    {
        if (playingSoundOnce == false)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }
    void Start()
    {
        // Resets the timescale, which may still be 0 if a paused scene was left.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;

        // A value of 1 or more means coins carry over from an earlier section, and the total
        // becomes MoonCoinCount plus Level3TempoCoinCount (for example 12 + 30 gives 42). The end
        // of the run zeroes these keys.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");

            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        string activeOne = SceneManager.GetActiveScene().name;

        // The explosion object follows the player every frame, so it appears where the player died
        // when onDeath activates it.
        deathSplosion.transform.position = theLevel22Player.transform.position;
        deathSplosion.transform.rotation = theLevel22Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);

        if (onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }

        // This ends the level on the success screen at once, without the orb bookkeeping below.
        if (sliderMax == true)
        {
            SceneManager.LoadScene("Success Game Over");
            //Start Success Screen
        }

        // This is the death phase started by onDeath. onDeathCountDown falls from 10 toward 0 and
        // drives sliderCountdown, and SkipButton takes 2 off it per press.
        if (onDeathActive == true)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;
            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            // After the 0.8 s explosion, an EnergyVinny player with no revive used yet respawns
            // automatically. onDeath hid the death screen for this same case.
            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
                if (theLevel22Player.EnergyVinny)
                {
                    if (noOfRevive < 1)
                    {
                        onDeathActive = false;
                        Respawn();
                    }

                }
                
            }

            // The countdown ran out without a revive. Coins and score are saved, the carried-over
            // coin keys are cleared, and the result is ranked by the highest objective flag that
            // is set.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", thetwo22ScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);


                // Three orbs always overwrite the level's stored value. The lower tiers below
                // write only when the stored value is smaller, so a level's best is not lowered: a
                // stored 3 stays 3 when objTwo finishes.
                if (objThree)
                    {
                        thirdOrb = 3;
                        PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);


                    PlayerPrefs.SetString("EndthLevel", activeOne);
                    if (activeOne == "Level 22")
                    {
                        PlayerPrefs.SetInt("Level22OrbNumber", 3);
                    }else if (activeOne == "Level 23")
                    {
                        PlayerPrefs.SetInt("Level23OrbNumber", 3);
                    }
                    else if (activeOne == "Level 33")
                    {
                        PlayerPrefs.SetInt("Level33OrbNumber", 3);
                    }
                    else if (activeOne == "Level 35")
                    {
                        PlayerPrefs.SetInt("Level35OrbNumber", 3);
                    }

                        SceneManager.LoadScene("Success Game Over");
                        //Start Success Screen
                    }
                    else if (objTwo)
                    {
                        secondOrb = 2;
                        PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", activeOne);

                    if (activeOne == "Level 22")
                    {
                        if (PlayerPrefs.GetInt("Level22OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level22OrbNumber", 2);
                        }
                        
                    }
                    else if (activeOne == "Level 23")
                    {
                        if (PlayerPrefs.GetInt("Level23OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level23OrbNumber", 2);
                        }
                    }
                    else if (activeOne == "Level 33")
                    {
                        if (PlayerPrefs.GetInt("Level33OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level33OrbNumber", 2);
                        }
                    }
                    else if (activeOne == "Level 35")
                    {
                        if (PlayerPrefs.GetInt("Level35OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level35OrbNumber", 2);
                        }
                    }


                    SceneManager.LoadScene("Success Game Over");
                        //Start Success Screen
                    }
                    else if (objOne)
                    {
                        firstOrb = 1;
                        PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", activeOne);

                    if (activeOne == "Level 22")
                        {
                            if (PlayerPrefs.GetInt("Level22OrbNumber") < 2)
                            {
                                PlayerPrefs.SetInt("Level22OrbNumber", 1);
                            }

                        }
                        else if (activeOne == "Level 23")
                        {
                            if (PlayerPrefs.GetInt("Level23OrbNumber") < 2)
                            {
                                PlayerPrefs.SetInt("Level23OrbNumber", 1);
                            }
                        }
                        else if (activeOne == "Level 33")
                        {
                            if (PlayerPrefs.GetInt("Level33OrbNumber") < 2)
                            {
                                PlayerPrefs.SetInt("Level33OrbNumber", 1);
                            }
                        }
                        else if (activeOne == "Level 35")
                        {
                            if (PlayerPrefs.GetInt("Level35OrbNumber") < 2)
                            {
                                PlayerPrefs.SetInt("Level35OrbNumber", 1);
                            }
                        }

                        SceneManager.LoadScene("Success Game Over");
                        //Start Success Screen
                    }
                    else
                    {
                    PlayerPrefs.SetString("EndthLevel", activeOne);

                    if (activeOne == "Level 22")
                        {
                            if (PlayerPrefs.GetInt("Level22OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level22OrbNumber", 0);
                            }

                        }
                        else if (activeOne == "Level 23")
                        {
                            if (PlayerPrefs.GetInt("Level23OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level23OrbNumber", 0);
                            }
                        }
                        else if (activeOne == "Level 33")
                        {
                            if (PlayerPrefs.GetInt("Level33OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level33OrbNumber", 0);
                            }
                        }
                        else if (activeOne == "Level 35")
                        {
                            if (PlayerPrefs.GetInt("Level35OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level35OrbNumber", 0);
                            }
                        }
                        // With no objective met, OrbNumber is 0 and the plain game-over scene
                        // loads instead of the success one.
                        PlayerPrefs.SetInt("OrbNumber", 0);
                        SceneManager.LoadScene("Game Over");
                    //Start Game Over
                }
            }
        }

        // While RespawnCo runs, respawnTiming counts down from 2 and also sets the shield
        // animation speed, so the animation slows as the revive goes on.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // After a revive the player is tagged GodMood for cameFromRevivingTimer (3 s). Then the
        // tag follows the shields: with neither shield it becomes Player, with the normal shield
        // BlueShieldMode, and with only the golden shield it stays GodMood.
        if (cameFromReviving)
        {
            theLevel22Player.tag = "GodMood";

            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }

            if (cameFromRevivingTimer <= 0)
            {
                if (theLevel22PowerUpManager.goldenShieldPowerActive == false)
                {
                    if (theLevel22PowerUpManager.shieldPowerActive == false)
                    {
                        theLevel22Player.tag = "Player";
                    }
                }

                if (theLevel22PowerUpManager.shieldPowerActive == true)
                {
                    theLevel22Player.tag = "BlueShieldMode";
                }

                cameFromReviving = false;
            }

        }
    }

    /// <summary>
    /// Called when the player dies; noOfRevive is reloaded from prefs. The ad button shows only
    /// when a rewarded video is ready and no revive has been used yet.
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        if (theLevel22Player.EnergyVinny == true)
        {
            if (noOfRevive < 1)
            {
                onDeathScreen.SetActive(false);
            }
            else
            {
                onDeathScreen.SetActive(true);
            }
        }else
        {
            onDeathScreen.SetActive(true);
        }
        if (noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }

        // The revive cost rises by 20 for each revive already used: 0 used gives 20, 1 gives 40, 2
        // gives 60. TokenRevive in the pause menu charges by the same formula.
        TokenCounterText.text = "Revive " + (20 + 20 *(noOfRevive));

        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();

        theLevel22Player.gameObject.SetActive(false);
        
        // Starts the ten-second decision window that Update counts down.
        onDeathCountDown = 10f;
        onDeathActive = true;
    }


    /// <summary>
    /// This is the shared entry for every revive path. coIsRunning blocks re-entry while RespawnCo
    /// runs and is cleared at its end. The coroutine starts only when adRevive or the player's
    /// shieldMode is set; otherwise the player stays hidden.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        if (coIsRunning)
        {
            return;
        }
        coIsRunning = true;
        if(adRevive || theLevel22Player.shieldMode)
        {
            StartCoroutine("RespawnCo");
        }else
        {
            theLevel22Player.gameObject.SetActive(false);

        }
    }

    /// <summary>
    /// The music stops during the ad, and HandleShowResult resumes it whatever the result.
    /// </summary>
    public void reviveWithAds()
    {
        this.Muzik.Stop();
        ShowOptions options = new ShowOptions();

        options.resultCallback = new Action<ShowResult>(HandleShowResult);

        Advertisement.Show("rewardedVideo", options);
    }
    void HandleShowResult(ShowResult saigo)
    {
        // Only a fully watched ad revives the player. It ends the death phase, so Update's
        // countdown stops, and then calls Respawn. A skipped or failed ad only hides the ad
        // button.
        if(saigo == ShowResult.Finished)
        {
            this.Muzik.Play();
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0f;

            Respawn();
        }else
        {
            this.Muzik.Play();
            ReviveWithAds.SetActive(false);
        }
    }

    public void SkipButton()
    {
        onDeathCountDown -= 2;
    }

    /// <summary>
    /// Counts the revive in prefs and places the player 3 units above the death height at x 0, with
    /// gravity off and the shield shown. After waitToRespawn seconds it restores movement and a
    /// gravity of 0.3, then starts the grace period that Update handles.
    /// </summary>
    public IEnumerator RespawnCo()
    {

        respawnTiming = 2f;

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);


        Reviving = true;
        deathing = true;

        theLevel22Player.shieldMode = false;

        respawnPosition = new Vector3(0f, theLevel22Player.transform.position.y + 3, 0f);

        // The player is disabled before the move and enabled after it, so the position changes
        // while the object is inactive.
        theLevel22Player.gameObject.SetActive(false);
        theLevel22Player.canMove = false;
        theLevel22Player.GetComponent<Rigidbody2D>().gravityScale = 0f;

        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();

        theLevel22Player.transform.position = respawnPosition;
        theLevel22Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel22Player.canMove = true;
        theLevel22Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);

        cameFromReviving = true;
        cameFromRevivingTimer = 3f;

        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    /// <summary>
    /// A value of 1 plays the single-coin sound, and any other value plays the double-coin sound.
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

    /// <summary>
    /// Restores the halved volume and leaves Countdown to bring time back. A timescale of 0.000001
    /// instead of 0 lets the scaled WaitForSeconds in Countdown advance.
    /// </summary>
    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2f;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;

        countodowno.Play();
    }

    /// <summary>
    /// Starting from 4, it shows 3, 2, 1, then FLY, waiting 0.000001 scaled seconds between steps.
    /// At a timescale of 0.000001 each wait is about one real second, so normal time and movement
    /// return after roughly four seconds.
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
            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel22Player.canMove = true;
    }

    /// <summary>
    /// Confirms leaving from the pause menu: it saves the coins and ends the run as a zero-orb game
    /// over.
    /// </summary>
    public void AYSYes()
    {
        string activeOne = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", activeOne);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    /// <summary>
    /// Clears the death phase, so the countdown in Update stops while the store scene loads.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
