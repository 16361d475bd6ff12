/*
 * Runs one level's session: the coin total and its label, death and revive, pausing with a resume
 * countdown, and the end-of-run save to PlayerPrefs before a result scene loads. Start rebuilds
 * the coin total from saved values when a carry-over flag is set. Update drives the frame timers:
 * the explosion and death countdown opened by onDeath, the shield animation while RespawnCo runs,
 * and the invulnerable tag window after a revive. Respawn is called from Update's death timer and
 * from the rewarded-ad callback, and coIsRunning keeps to one respawn at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level27LevelManager : MonoBehaviour
{
    private void Start()
    {
        // Time.timeScale persists across scene loads, so without this reset a level entered after
        // a pause would start frozen.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        // When the spinner flag is 1 or more, the total becomes the saved MoonCoinCount plus
        // Level3TempoCoinCount, e.g. 40 + 15 = 55, replacing the Inspector value.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (activateCoinSpinnerBefore >= 1)
        {

            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;

        }

        // Checked after the moon branch, so if both flags are set this sum replaces the one above.
        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (activateUnicornCoinsBefore >= 1)
        {

            fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
    }
    public Level27PlayerController theLevel27Player;
    public Level27PowerUpManager theLevel27PowerUpManager;
    public two27ScoreManager thetwo27ScoreManager;
    public GameObject theMainPlayer;
    public float waitToRespawn;
    public int coinCount;
    /// <summary>
    /// Scratch for the running total stored under CoinHolder, read and written back when the death
    /// countdown ends.
    /// </summary>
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
    /// Seconds left on the death screen; onDeath resets it to 10, SkipButton takes off 2, and
    /// reaching 0 ends the run in Update.
    /// </summary>
    public float onDeathCountDown = 3f;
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
    public int fromTheUnicorncoinCount;
    public int activateCoinSpinnerBefore;
    public int activateUnicornCoinsBefore;
    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;
    public GameObject deathSplosion;
    public Animator deathAnim;
    /// <summary>
    /// Length of the explosion window set by onDeath to 0.8 s, after which Update checks for an
    /// automatic revive.
    /// </summary>
    public float deathTimer;
    public bool cameFromReviving;
    public float cameFromRevivingTimer;
    public Slider sliderCountdown;
    public float respawnTiming;
    public Animator animShieldOfDeath;
    public float shieldOfDeathTiming;
    public Text TokenCounterText;
    /// <summary>
    /// Mirrors the persisted NoOfRevive count; 1 or more disables the ad button and the automatic
    /// revive.
    /// </summary>
    public int noOfRevive;
    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;
    public bool sliderMax;
    public bool coIsRunning;
    public bool reviveAgainWithAds;

    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;

    public bool playingSoundOnce;
    public bool beSafeUnSub;
    public AudioSource Muzik;

    /// <summary>
    /// Freezes time, halves the music volume and shows the pause screen only on the first call
    /// until ResumeGame clears backOnce, since ResumeGame doubles the volume back and the two must
    /// stay paired.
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
            theLevel27Player.canMove = false;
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
    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        string scnName;
        scnName = SceneManager.GetActiveScene().name;


        // The explosion follows the player every frame, so when onDeath activates it, it appears
        // where the player died.
        deathSplosion.transform.position = theLevel27Player.transform.position;
        deathSplosion.transform.rotation = theLevel27Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);
        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }
        // While sliderMax is true the success scene is loaded, skipping the death handling below.
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            // Once the 0.8 s explosion is over, a player with EnergyVinny and no earlier revive is
            // respawned without the death screen, matching onDeath, which hid that screen in this
            // case.
            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
                if (theLevel27Player.EnergyVinny)
                {
                    if (noOfRevive < 1)
                    {
                        onDeathActive = false;
                        Respawn();
                    }
                }


            }

            // Countdown expiry saves coins and score, adds this run's coins to CoinHolder (e.g.
            // 300 + 25 = 325) and clears the carry-over keys, then picks the result from the
            // highest objective flag.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", thetwo27ScoreManager.scoreCount);
                coinHolder = PlayerPrefs.GetInt("CoinHolder");
                coinHolder = coinHolder + coinCount;
                PlayerPrefs.SetInt("CoinHolder", coinHolder);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                // Three orbs are stored unconditionally; the branches below write 2 only if the
                // stored best is under 3 and 1 only if it is under 2, so the per-level best never
                // drops. Example: stored 2, this run objOne: 2 < 2 fails and 2 stays.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", scnName);
                    if (scnName == "Level 27")
                    {
                        PlayerPrefs.SetInt("Level27OrbNumber", 3);
                    }
                    else if (scnName == "Level 36")
                    {
                        PlayerPrefs.SetInt("Level36OrbNumber", 3);
                    }
                    SceneManager.LoadScene("Success Game Over");
                }

                else if (objTwo)
                {
                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", scnName);
                    if (scnName == "Level 27")
                    {
                        if (PlayerPrefs.GetInt("Level27OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level27OrbNumber", 2);
                        }
                    }
                    else if (scnName == "Level 36")
                    {
                        if (PlayerPrefs.GetInt("Level36OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level36OrbNumber", 2);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");
                }

                else if (objOne)
                {
                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", scnName);
                    if (scnName == "Level 27")
                    {
                        if (PlayerPrefs.GetInt("Level27OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level27OrbNumber", 1);
                        }
                    }
                    else if (scnName == "Level 36")
                    {
                        if (PlayerPrefs.GetInt("Level36OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level36OrbNumber", 1);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");

                }

                else
                {
                    // With no objective met, 0 is written only when nothing above 0 is stored, so
                    // an earlier best survives, and the plain Game Over scene loads.
                    PlayerPrefs.SetString("EndthLevel", scnName);
                    if (scnName == "Level 27")
                    {
                        if (PlayerPrefs.GetInt("Level27OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level27OrbNumber", 0);
                        }
                    }
                    else if (scnName == "Level 36")
                    {
                        if (PlayerPrefs.GetInt("Level36OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level36OrbNumber", 0);
                        }
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }


            }
        }
        // During the revive the shield animation speed follows respawnTiming, which RespawnCo
        // starts at 2, so it slows toward 0 over about two seconds.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;

        }

        // After a revive the player carries the GodMood tag for 3 seconds; then it returns to
        // Player when no shield is active or BlueShieldMode with the plain shield, and is left
        // unchanged while only the golden shield is active.
        if (cameFromReviving)
        {
            theLevel27Player.tag = "GodMood";

            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }

            if (cameFromRevivingTimer <= 0)
            {
                if (!theLevel27PowerUpManager.goldenShieldPowerActive && !theLevel27PowerUpManager.shieldPowerActive)
                {
                    theLevel27Player.tag = "Player";
                }
                if (theLevel27PowerUpManager.shieldPowerActive)
                {
                    theLevel27Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }


    }

    /// <summary>
    /// Shows the ad button when a rewarded ad is ready, but it is hidden again below once
    /// NoOfRevive is 1 or more, so the ad revive is offered only before the first revive.
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");


        // The death screen is hidden only for an EnergyVinny player who has not revived yet,
        // because Update will respawn that player once the explosion ends.
        if (theLevel27Player.EnergyVinny)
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

        // The revive cost label grows by 20 per revive: 0 revives shows 20, 1 shows 40, 2 shows
        // 60.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));

        deathTimer = .8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();



        // The player is hidden and a 10-second countdown starts; from here Update owns the death
        // state.
        theLevel27Player.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;


    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        // A call while coIsRunning is set does nothing; RespawnCo clears the flag when it
        // finishes.
        if (coIsRunning)
        {

        }
        else
        {
            coIsRunning = true;

            // The revive sequence runs only when adRevive or the player's shieldMode is true;
            // otherwise the player stays hidden.
            if (adRevive || theLevel27Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel27Player.gameObject.SetActive(false);
            }
        }


    }

    /// <summary>
    /// Stops the music and shows the rewarded ad; HandleShowResult receives the outcome.
    /// </summary>
    public void reviveWithAds()
    {
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// A finished ad clears the death state, and setting onDeathActive false stops the countdown so
    /// Update won't end the run, before Respawn; any other result only restarts the music and
    /// removes the button, leaving the countdown running.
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
    /// Each press shortens the death countdown by 2 seconds, e.g. 10 to 8.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown -= 2f;
    }



    /// <summary>
    /// Increments the persisted NoOfRevive first, which raises the next revive price and blocks
    /// further ad or automatic revives.
    /// </summary>
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
        Reviving = true;
        deathing = true;
        theLevel27Player.shieldMode = false;
        // The player is moved to x 0, 3 units above where it died, with movement off and gravity
        // zeroed while the shield shows for waitToRespawn seconds.
        respawnPosition = new Vector3(0f, theLevel27Player.transform.position.y + 3f, 0f);
        theLevel27Player.gameObject.SetActive(false);
        theLevel27Player.canMove = false;
        theLevel27Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel27Player.transform.position = respawnPosition;
        theLevel27Player.gameObject.SetActive(true);
        yield return new WaitForSeconds(waitToRespawn);
        theLevel27Player.canMove = true;
        // Gravity is set to the fixed value 0.3, not read back from before the death.
        theLevel27Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        // Starts the 3-second GodMood window that Update counts down.
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }


    /// <summary>
    /// An amount of exactly 1 plays the single coin sound; any other amount, including 0, plays the
    /// double sound.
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
        coinCount = coinCount + coinsToAdd;
        coinText.text = " " + coinCount;
    }



    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // A tiny nonzero time scale lets the Countdown coroutine advance, since WaitForSeconds
        // uses scaled time and at 0 would never finish; Countdown sets it back to 1.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;

        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }


    /// <summary>
    /// Set by pauseWithBack and cleared by ResumeGame, so repeated Escape presses while paused
    /// don't halve the volume again.
    /// </summary>
    public bool backOnce;
    /// <summary>
    /// Shows 3, 2, 1, FLY for counts 4 down to 1. Each wait of 0.000001 scaled seconds at a time
    /// scale of 0.000001 lasts about 1 real second, so each label holds for roughly a second before
    /// time and movement are restored.
    /// </summary>
    IEnumerator Countdown(int seconds)
    {
        count = seconds;

        while (count > 0)
        {
            Resumptiontext.gameObject.SetActive(true);
            if (count == 4f)
            {
                Resumptiontext.text = "3";
            }
            else if (count == 3f)
            {
                Resumptiontext.text = "2";
            }

            else if (count == 2f)
            {
                Resumptiontext.text = "1";
            }

            else if (count == 1f)
            {
                Resumptiontext.text = "FLY";
                countodowno.Stop();
            }
            yield return new WaitForSeconds(0.000001f);
            count--;
        }

        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel27Player.canMove = true;
    }

    /// <summary>
    /// Quits to Game Over with zero orbs, saving the coin count but, unlike the countdown path, not
    /// adding it to CoinHolder or clearing the carry-over keys.
    /// </summary>
    public void AYSYes()
    {
        string scnName;
        scnName = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", scnName);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);

        SceneManager.LoadScene("Game Over");
    }

    /// <summary>
    /// Clearing onDeathActive stops the death countdown, so Update won't also load a result scene
    /// while the Store opens.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }


}
