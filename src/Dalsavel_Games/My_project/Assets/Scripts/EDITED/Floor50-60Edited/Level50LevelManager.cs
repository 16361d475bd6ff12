/*
 * Runs one level's game flow: coin totals, pausing and a countdown resume, death, revive and the
 * move to the game-over scenes. Update polls the shared flags each frame (onDeathActive, Reviving,
 * cameFromReviving, sliderMax) and acts on them. onDeath starts a 10-second death countdown.
 * Ending the countdown through an auto-respawn, a paid revive or a finished ad leads to Respawn
 * and RespawnCo. If the countdown runs out, results are written to PlayerPrefs and a result scene
 * loads. Music follows bossAppearTiming: at zero or below the boss track is the live one,
 * otherwise the normal track is.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class Level50LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level50PlayerController theLevel50Player;
    public Level50PowerUpManager theLevel50PowerUpManager;
    public fiftyPlatformGen thefiftyPlatformGen;
    public fiftyScoreManager thefiftyScoreManager;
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


    public GameObject deathSplosion;
    public Animator deathAnim;
    public float deathTimer;
    public float onDeathCountDown = 3f;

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

    public AudioSource coinSound, doubleCoinSound, deathSplosionSound, shieldOfDeathSound, countodowno, backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;
    public AudioSource bossMuzik;
    public bool backOnce;
    public bool bossOnce;

    public void pauseWithBack()
    {
        // backOnce keeps repeated Escape presses from halving the volume again. ResumeGame clears
        // it and doubles the same track back, so 0.8 goes to 0.4 and returns to 0.8.
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            if (thefiftyPlatformGen.bossAppearTiming <= 0)
            {
                bossMuzik.volume = bossMuzik.volume / 2;
            }
            else
            {
                Muzik.volume = Muzik.volume / 2;
            }
            thePauseScreen.SetActive(true);
            theLevel50Player.canMove = false;
        }
        backOnce = true;
    }

    public void playSoundOnce()
    {
        // The back sound plays once per pause, because ResumeGame resets playingSoundOnce.
        if (!playingSoundOnce)
        {
            backSound.Play();
        }

        playingSoundOnce = true;
    }

    public void bossMusicChange()
    {
        // Update calls this every frame once the boss timer reaches zero. bossOnce makes the track
        // switch happen a single time.
        if (!bossOnce)
        {
            bossMuzik.Play();
            Muzik.Stop();
        }
        bossOnce = true;
    }
    void Start()
    {
        // Time.timeScale is global and survives scene loads, and pausing sets it to 0, so the
        // level forces normal speed here.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // When the coin spinner flag is set, coins carried from earlier stages are combined. For
        // example, MoonCoinCount 12 plus Level3TempoCoinCount 5 starts the level with 17.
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
        if (thefiftyPlatformGen.bossAppearTiming <= 0)
        {
            bossMusicChange();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {

            pauseWithBack();
        }

        string ActiveSceneOn = SceneManager.GetActiveScene().name;
        // The explosion effect follows the player's pose every frame, so it shows where the player
        // died when onDeath enables it.
        deathSplosion.transform.position = theLevel50Player.transform.position;
        deathSplosion.transform.rotation = theLevel50Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);
        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }
        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;
            // deathTimer starts at 0.8 in onDeath, so the explosion is hidden after about 0.8
            // seconds.
            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;

            }
            if (deathTimer <= 0)
            {

                deathSplosion.SetActive(false);
                // An EnergyVinny player with no revives used skips the death screen and is
                // respawned automatically once the explosion ends.
                if (theLevel50Player.EnergyVinny && noOfRevive <= 0)
                {
                    onDeathActive = false;
                    Respawn();
                }

            }
            // When the 10-second countdown runs out, coins and score are saved and the carry-over
            // keys are zeroed so the next run starts fresh.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("TTGOScoreCount", thefiftyScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetInt("NumberthShield", 0);

                // With the third objective met, the orb count of 3 is stored both generally and
                // for Level 50 or Level 60, and the success scene loads.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", ActiveSceneOn);
                    if (ActiveSceneOn == "Level 50")
                    {
                        PlayerPrefs.SetInt("Level50OrbNumber", 3);
                    }
                    else if (ActiveSceneOn == "Level 60")
                    {
                        PlayerPrefs.SetInt("Level60OrbNumber", 3);
                    }
                    SceneManager.LoadScene("Success Game Over");
                }
                else
                {
                    PlayerPrefs.SetString("EndthLevel", ActiveSceneOn);
                    if (ActiveSceneOn == "Level 50")
                    {
                        // A stored 3 for this level is kept. Any lower value is reset to 0 before
                        // Game Over.
                        if (PlayerPrefs.GetInt("Level50OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level50OrbNumber", 0);
                        }
                    }

                    else if (ActiveSceneOn == "Level 60")
                    {
                        if (PlayerPrefs.GetInt("Level60OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level60OrbNumber", 0);
                        }
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }

            }
        }

        if (Reviving)
        {
            // respawnTiming starts at 2 in RespawnCo, and the shield animation speed follows it
            // down. After one second it plays at speed 1, and it stops near zero.
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        if (cameFromReviving)
        {
            // For cameFromRevivingTimer seconds (3 after a revive), the GodMood tag marks the
            // player as invulnerable.
            theLevel50Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0)
            {
                // After the grace period, the tag is restored from the active power-up: neither
                // shield gives Player, and the blue shield gives BlueShieldMode. If only the
                // golden shield is active, the tag stays GodMood.
                if (!theLevel50PowerUpManager.goldenShieldPowerActive && !theLevel50PowerUpManager.shieldPowerActive)
                {
                    theLevel50Player.tag = "Player";
                }
                if (theLevel50PowerUpManager.shieldPowerActive)
                {
                    theLevel50Player.tag = "BlueShieldMode";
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
        if (theLevel50Player.EnergyVinny)
        {
            if (noOfRevive <= 0)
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

        // The revive cost grows by 20 per revive used: 20 for the first, 40 after one revive, 60
        // after two. Level50PauseMenu.TokenRevive charges the same formula.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive)).ToString();
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel50Player.gameObject.SetActive(false);
        theBossV1.SetActive(false);
        // This starts the countdown that Update runs down and that SkipButton shortens.
        onDeathCountDown = 10;
        onDeathActive = true;
    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        // coIsRunning stops a second RespawnCo from starting while one is underway. RespawnCo
        // clears the flag when it finishes.
        if (coIsRunning)
        {
            return;
        }
        else
        {
            coIsRunning = true;
            // adRevive is a bool that determine whether the player died by watching the ad or paying 20 tokens
            if (adRevive || theLevel50Player.shieldMode)
            {
                // Only an ad revive or a player in shieldMode gets the respawn coroutine.
                // Otherwise the player stays disabled.
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel50Player.gameObject.SetActive(false);
            }
        }
    }

    public void reviveWithAds()
    {
        bossMuzik.Stop();
        Muzik.Stop();
        ShowOptions optsr = new ShowOptions();
        // The result arrives in HandleShowResult. The music is stopped here and restored there
        // whichever way the ad ends.
        optsr.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", optsr);
    }
    
    

    void HandleShowResult(ShowResult saigo)
    {
        // A finished ad clears the death state and resets deathTimer before calling Respawn, so
        // Update does not run the countdown or auto-respawn at the same time.
        if (saigo == ShowResult.Finished)
        {
            if (thefiftyPlatformGen.bossAppearTiming <= 0)
            {
                bossMuzik.Play();
                Muzik.Stop();
            }
            else
            {
                bossMuzik.Stop();
                Muzik.Play();
            }
            
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0f;
            Respawn();
        }
        else
        {
            if (thefiftyPlatformGen.bossAppearTiming <= 0)
            {
                bossMuzik.Play();
                Muzik.Stop();
            }
            else
            {
                bossMuzik.Stop();
                Muzik.Play();
            }
            // A skipped or failed ad only removes the ad button, and the death countdown keeps
            // running.
            ReviveWithAds.SetActive(false);
        }
    }

    public void SkipButton()
    {
        // Each press cuts 2 seconds from the 10-second countdown, so five presses end it.
        onDeathCountDown -= 2f;

    }

    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;
        // The revive count is saved to PlayerPrefs, so the next revive costs more and onDeath
        // hides the ad option.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;
        theLevel50Player.shieldMode = false;
        respawnPosition.x = 0;
        // The player reappears at x 0, three units above the point of death. Gravity is zeroed so
        // the player hangs there behind the shield.
        respawnPosition.y = theLevel50Player.transform.position.y + 3;
        respawnPosition.z = 0;
        theLevel50Player.gameObject.SetActive(false);
        theLevel50Player.canMove = false;
        theLevel50Player.GetComponent<Rigidbody2D>().gravityScale = 0;

        theBossV1.SetActive(false);
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();

        theLevel50Player.transform.position = respawnPosition;
        theLevel50Player.gameObject.SetActive(true);

        

        // After waitToRespawn seconds, control returns, gravity is set to 0.3 and the shield is
        // hidden.
        yield return new WaitForSeconds(waitToRespawn);
        theLevel50Player.canMove = true;
        theLevel50Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);

        // Either boss mode brings back the same theBossV1 object, which onDeath disabled.
        if (thefiftyPlatformGen.BossV1mode)
        {
            theBossV1.SetActive(true);
        }
        else if (thefiftyPlatformGen.BossV2mode)
        {
            theBossV1.SetActive(true);
        }



        // This starts the 3-second GodMood grace period handled in Update. It then clears the
        // revive flags so Respawn can run again.
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    public void AddCoins(int coinsToAdd)
    {
        // A value of 1 plays the single coin sound, and any other amount plays the double sound.
        // coinsForObj keeps the most recent amount.
        if(coinsToAdd == 1)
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
        // A near-zero timeScale keeps the game almost frozen during the countdown. Each
        // WaitForSeconds(0.000001) uses scaled time, so it lasts about one real second.
        Time.timeScale = 0.000001f;
        if (thefiftyPlatformGen.bossAppearTiming <= 0)
        {
            bossMuzik.volume = bossMuzik.volume * 2;
        }

        else { Muzik.volume = Muzik.volume * 2; }

        backOnce = false;
        // Countdown(4) shows 3, 2, 1, then GLIDE, one step per loop. GLIDE also stops the
        // countdown sound.
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }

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
            yield return new WaitForSeconds(.000001f);
            count--;
        }

        // Only after the countdown does the game return to normal speed and the player regain
        // control.
        Time.timeScale = 1f;
        Resumptiontext.gameObject.SetActive(false);
        theLevel50Player.canMove = true;
    }

    public void AYSYes()
    {
        string ActiveSceneOn = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", ActiveSceneOn);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        // Quitting from the pause menu saves the coins and always records zero orbs before loading
        // Game Over.
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens()
    {
        // This clears the death state so Update stops running the death countdown before the Store
        // scene loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }


}
