/*
 * Runs one level's session. Start rebuilds the coin total from saved carry-over values, and Update
 * drives the death countdown, the revive shield, the grace period after a revive, and the check
 * for reaching the maximum. The public methods are called by pickups and UI buttons. A death goes
 * from onDeath into the countdown in Update, and then either to Respawn and RespawnCo (tokens, an
 * ad, or a free first revive) or, when time runs out, to saving coins, score and the best orb
 * count to PlayerPrefs and loading a result scene. Level25PauseMenu also writes onDeathActive to
 * stop or restart the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level25LevelManager : MonoBehaviour
{
    /// <summary>
    /// Seconds RespawnCo keeps the player frozen under the shield before movement and gravity come
    /// back.
    /// </summary>
    public float waitToRespawn;
    public Level25PlayerController theLevel25Player;
    public Level25PowerUpManager theLevel25PowerUpManager;
    public two25ScoreManager thetwo25ScoreManager;
    public GameObject theMainPlayer;

    /// <summary>
    /// Running total shown in coinText and saved as CoinCount when the level ends or is quit.
    /// </summary>
    public int coinCount;
    public int coinHolder;

    public bool respawnCoActive; 
    /// <summary>
    /// Together with the player's shieldMode, this is one of the two conditions under which Respawn
    /// actually starts RespawnCo.
    /// </summary>
    public bool adRevive;

    public Vector3 respawnPosition;

    public bool activateUnicorn, activateMoon;
    public float UnicornCountDown;
    public float MoonCountDown;

    public GameObject onDeathScreen;
    public bool onDeathActive;
    /// <summary>
    /// Seconds left on the death screen. onDeath resets it to 10 and SkipButton removes 2 per
    /// press. At 0 the level ends.
    /// </summary>
    public float onDeathCountDown = 3f;
    public Text coinText;
    public bool deathing;

    /// <summary>
    /// Holds only the most recent amount passed to AddCoins, not a total.
    /// </summary>
    public int coinsForObj;
    /// <summary>
    /// Objective flags, checked from objThree down at level end, so the highest one that is set
    /// decides the orb count.
    /// </summary>
    public bool objOne;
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
    public Text Resumptiontext;
    public GameObject deathSplosion;
    public Animator deathAnim;
    /// <summary>
    /// Delay before the explosion hides; onDeath sets it to 0.8 seconds.
    /// </summary>
    public float deathTimer;

    public bool cameFromReviving;
    /// <summary>
    /// Seconds of "GodMood" tagging left after a revive. RespawnCo sets it to 3.
    /// </summary>
    public float cameFromRevivingTimer;

    public Slider sliderCountdown;
    /// <summary>
    /// Starts at 2 in RespawnCo and falls each frame while Reviving. It is used as the shield
    /// animation's playback speed, so the animation slows down.
    /// </summary>
    public float respawnTiming;
    public bool Reviving;
    public Animator animShieldOfDeath;
    public float shieldOfDeathTiming;
    public Text TokenCounterText;
    public bool reviveAgainWithAds;

    /// <summary>
    /// Copy of the saved NoOfRevive. The token price is 20 + 20 × this value (0 → 20, 1 → 40), and
    /// once it is 1 or more the ad revive is hidden.
    /// </summary>
    public int noOfRevive;
    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;

    /// <summary>
    /// While true, Update loads the success scene every frame.
    /// </summary>
    public bool sliderMax;
    /// <summary>
    /// Stops a second RespawnCo from starting until the running one finishes.
    /// </summary>
    public bool coIsRunning;
    public AudioSource coinSound, doubleCoinSound, deathSplosionSound, shieldOfDeathSound, countodowno, backSound;
    public bool playingSoundOnce;
    public bool beSafeUnSub;
    public AudioSource Muzik;
    /// <summary>
    /// Makes sure pauseWithBack pauses and halves the volume only once until ResumeGame clears it.
    /// For example, a volume of 1 goes to 0.5 and is doubled back to 1.
    /// </summary>
    public bool backOnce;

    /// <summary>
    /// Called when Escape is pressed. It freezes time, stops the countdown sound and shows the
    /// pause screen.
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
            theLevel25Player.canMove = false;
        }
        backOnce = true;
    }

    /// <summary>
    /// Plays the back sound once per pause; ResumeGame clears the flag again.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    /// <summary>
    /// Restores normal time in case a previous scene left it frozen.
    /// </summary>
    void Start()
    {
        Time.timeScale = 1;
        Advertisement.Initialize("YOUR_GAME_ID");

        coinText.text = " " + coinCount;

        // If a coin spinner carried coins over, the total is the moon coins plus the tempo coins.
        // If the heavens-coin block below also runs, it overwrites this sum, so the unicorn total
        // wins when both flags are 1 or more.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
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

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        string everything = SceneManager.GetActiveScene().name;
        // Keeps the explosion effect on the player at triple scale every frame, so it is already
        // in place when onDeath shows it.
        deathSplosion.transform.position = theLevel25Player.transform.position;
        deathSplosion.transform.rotation = theLevel25Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            // Counts the 0.8-second explosion down and then hides it.
            if (deathTimer >= 0f)
            {
                deathTimer -= Time.deltaTime;
            }
            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);

                // Free first revive: with EnergyVinny set and no revives used yet, onDeath hid the
                // death screen, and this respawns the player once the explosion ends.
                if (theLevel25Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            // Time ran out. Save coins and score, and reset every carried-over power-up value so
            // the next level starts clean.
            if (onDeathCountDown <= 0f)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", thetwo25ScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

                // Orb counts per level only ever rise: three is written outright, while two, one
                // and zero are written only when the stored value is lower. For example, a stored
                // 2 followed by an objOne finish stays 2.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", everything);

                    if (everything == "Level 25")
                    {
                        PlayerPrefs.SetInt("Level25OrbNumber", 3);
                    }
                    else if (everything == "Level 26")
                    {
                        PlayerPrefs.SetInt("Level26OrbNumber", 3);
                    }
                    else if (everything == "Level 38")
                    {
                        PlayerPrefs.SetInt("Level38OrbNumber", 3);
                    }
                    else if (everything == "Level 39")
                    {
                        PlayerPrefs.SetInt("Level39OrbNumber", 3);
                    }

                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objTwo)
                {
                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", everything);

                    if (everything == "Level 25")
                    {
                        if (PlayerPrefs.GetInt("Level25OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level25OrbNumber", 2);
                        }
                    }
                    else if (everything == "Level 26")
                    {
                        if (PlayerPrefs.GetInt("Level26OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level26OrbNumber", 2);
                        }
                    }
                    else if (everything == "Level 38")
                    {
                        if (PlayerPrefs.GetInt("Level38OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level38OrbNumber", 2);
                        }
                    }
                    else if (everything == "Level 39")
                    {
                        if (PlayerPrefs.GetInt("Level39OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level39OrbNumber", 2);
                        }
                    }

                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objOne)
                {
                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", everything);

                    if (everything == "Level 25")
                    {
                        if (PlayerPrefs.GetInt("Level25OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level25OrbNumber", 1);
                        }
                    }
                        
                    else if (everything == "Level 26")
                    {
                        if (PlayerPrefs.GetInt("Level26OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level26OrbNumber", 1);
                        }
                    }
                    else if (everything == "Level 38")
                    {
                        if (PlayerPrefs.GetInt("Level38OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level38OrbNumber", 1);
                        }
                    }
                    else if (everything == "Level 39")
                    {
                        if (PlayerPrefs.GetInt("Level39OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level39OrbNumber", 1);
                        }
                    }

                    SceneManager.LoadScene("Success Game Over");
                }
                else
                    {
                        PlayerPrefs.SetString("EndthLevel", everything);

                        if (everything == "Level 25")
                        {
                            if (PlayerPrefs.GetInt("Level25OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level25OrbNumber", 0);
                            }
                        }
                        else if (everything == "Level 26")
                        {
                            if (PlayerPrefs.GetInt("Level26OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level26OrbNumber", 0);
                            }
                        }
                        else if (everything == "Level 38")
                        {
                            if (PlayerPrefs.GetInt("Level38OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level38OrbNumber", 0);
                            }
                        }
                        else if (everything == "Level 39")
                        {
                            if (PlayerPrefs.GetInt("Level39OrbNumber") < 1)
                            {
                                PlayerPrefs.SetInt("Level39OrbNumber", 0);
                            }
                        }

                        PlayerPrefs.SetInt("OrbNumber", 0);
                        SceneManager.LoadScene("Game Over");
                    }
            }
            
        }

        // While the shield is up, its animation speed follows respawnTiming down from 2.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // During the grace period the player is tagged "GodMood", which coins and power-ups still
        // accept as the player.
        if (cameFromReviving)
        {
            theLevel25Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            // When the grace period ends, the tag goes back to "Player" if no shield is active, or
            // to "BlueShieldMode" for a normal shield. If only the golden shield is active, the
            // tag stays "GodMood".
            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel25PowerUpManager.goldenShieldPowerActive && !theLevel25PowerUpManager.shieldPowerActive)
                {
                    theLevel25Player.tag = "Player";
                }
                if (theLevel25PowerUpManager.shieldPowerActive)
                {
                    theLevel25Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }
    }

    /// <summary>
    /// Hides the player, starts the explosion and a 10-second countdown, and chooses which revive
    /// options to show.
    /// </summary>
    public void onDeath()
    {
        // The ad button is offered only if a rewarded video is ready and, because of the check
        // below, only while no revive has been used yet.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // With EnergyVinny and no revives used, the death screen is skipped, since Update will
        // respawn the player for free.
        if (theLevel25Player.EnergyVinny)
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

        // Shows the same price that TokenRevive charges: 20 for the first revive, 40 after one,
        // and so on.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel25Player.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    /// <summary>
    /// Closes the death screen. Unless a respawn is already running, it starts RespawnCo only when
    /// adRevive or shieldMode is set; otherwise the player stays hidden.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        if (coIsRunning)
        {
        }
        else
        {
            coIsRunning = true;
            if (adRevive || theLevel25Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel25Player.gameObject.SetActive(false);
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
    /// Called when the rewarded ad closes. Only a fully watched ad stops the countdown and respawns
    /// the player; any other result just removes the ad button. The music restarts either way.
    /// </summary>
    void HandleShowResult(ShowResult piggy)
    {
        if (piggy == ShowResult.Finished)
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
    /// Shortens the death countdown by 2 seconds, so five presses from 10 end it at once.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown = onDeathCountDown - 2f;
    }

    /// <summary>
    /// Revives the player 3 units above the point of death at x = 0 and holds them weightless under
    /// the shield for waitToRespawn seconds. Then it restores control, sets gravity to 0.3 and
    /// starts the 3-second grace period.
    /// </summary>
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;    
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // Counting the revive here raises the price of the next one and stops the free and ad
        // revives from being offered again.
        noOfRevive ++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;
        theLevel25Player.shieldMode = false;
        respawnPosition = new Vector3(0f, theLevel25Player.transform.position.y + 3f, 0f);
        // The player is disabled while being moved and then enabled again at respawnPosition.
        theLevel25Player.gameObject.SetActive(false);
        theLevel25Player.canMove = false;
        theLevel25Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel25Player.transform.position = respawnPosition;
        theLevel25Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel25Player.canMove = true;
        theLevel25Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;

        Reviving = false;
        deathing = false;
        // Clearing this at the end lets a later death start a new respawn.
        coIsRunning = false;
    }

    /// <summary>
    /// An amount of 1 plays the single-coin sound; any other amount plays the double-coin sound.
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
    /// Undoes the pause's halved volume and runs a 4-step countdown before the player can move
    /// again.
    /// </summary>
    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Because the time scale is almost 0 rather than 0, coroutines keep running. Each
        // 0.000001-second wait in Countdown then lasts about one real second (0.000001 ÷
        // 0.000001).
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }

    /// <summary>
    /// With seconds = 4 it shows "3", "2", "1" and then "FLY", one step about every real second.
    /// After that it restores normal time and movement.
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
        theLevel25Player.canMove = true;
    }

    /// <summary>
    /// Confirmed quit from the pause menu: coins are saved with zero orbs, and the plain game-over
    /// scene loads.
    /// </summary>
    public void AYSYes()
    {
        string everything = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", everything);

        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    /// <summary>
    /// Stops the death countdown so it cannot load the game-over scene while the store opens.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
