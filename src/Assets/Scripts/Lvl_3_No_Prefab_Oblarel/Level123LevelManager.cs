/*
 * Runs one arcade level's death, revive, pause and game-over flow. When the player dies, onDeath
 * shows the death screen and starts a ten-second countdown that Update ticks down. When that
 * countdown reaches zero, the score from endless123ScoreManager is saved under a per-scene key,
 * several run values in PlayerPrefs are cleared and the game-over scene loads. A revive, paid with
 * an ad or with tokens through Level123PauseMenu, goes through Respawn into the RespawnCo
 * coroutine, which shields and repositions the player before control returns. The deathing flag
 * set here also stops score counting, and pausing holds time at zero until ResumeGame's countdown
 * restores it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level123LevelManager : MonoBehaviour
{

    public float waitToRespawn;
    public Level123PlayerController theLevel123Player;
    public endless123ScoreManager theendless123ScoreManager;
    public Level123PowerUpManager theLevel123PowerUpManager;

    public GameObject theMainPlayer;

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
    public bool deathing;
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

    /// <summary>
    /// Set by Respawn and cleared at the end of RespawnCo, so repeated Respawn calls cannot start a
    /// second coroutine while one is running.
    /// </summary>
    public bool coIsRunning;
    public bool sliderMax;
    public bool reviveAgainWithAds;

    public bool beSafeUnSub;

    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;

    public bool backOnce;

    /// <summary>
    /// Cached scene name that Update compares against the four level names to choose the score key
    /// at game over.
    /// </summary>
    public string currentScene;

    public void pauseWithBack()
    {
        // The backOnce guard makes repeated Escape presses while paused do nothing, so the music
        // volume is halved only once; ResumeGame doubles it back and clears the flag.
        if(backOnce == false)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;

            thePauseScreen.SetActive(true);
            theLevel123Player.canMove = false;
        }
        backOnce = true;

    }

    public void playSoundOnce()
    {
        // playingSoundOnce stays true until ResumeGame clears it, so the back sound plays once per
        // pause.
        if(playingSoundOnce == false)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");

        currentScene = SceneManager.GetActiveScene().name;
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();

        }

        // The explosion follows the player's position and rotation every frame at a fixed scale of
        // 3, so it appears where the player was when onDeath activates it.
        deathSplosion.transform.position = theLevel123Player.transform.position;
        deathSplosion.transform.rotation = theLevel123Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);
        

        if (onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }
        

        if (onDeathActive)
        {
            // onDeath sets this to 10, so the death screen lasts about ten seconds unless
            // SkipButton removes 2 seconds per press; the slider mirrors the remaining time.
            onDeathCountDown -= Time.deltaTime;

            sliderCountdown.value = onDeathCountDown;
            // deathing stays true while the death screen runs, which stops endless123ScoreManager
            // from adding points.
            deathing = true;

            // deathTimer starts at 0.8 in onDeath, so the explosion is hidden about 0.8 seconds
            // after death while the countdown keeps running.
            if(deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            if(deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
            }


            if (onDeathCountDown <= 0)
            {
                // Only these four scene names store a score; any other scene reaches the game-over
                // load without saving one.
                if(currentScene == "Level 123")
                {
                    PlayerPrefs.SetFloat("REDArcadeGOScoreCount", theendless123ScoreManager.scoreCount);
                }

                else if (currentScene == "Level 124")
                {
                    PlayerPrefs.SetFloat("BLUEArcadeGOScoreCount", theendless123ScoreManager.scoreCount);
                }

                else if (currentScene == "Level 125")
                {
                    PlayerPrefs.SetFloat("GREENArcadeGOScoreCount", theendless123ScoreManager.scoreCount);
                }

                else if (currentScene == "Level 126")
                {
                    PlayerPrefs.SetFloat("PURPLEArcadeGOScoreCount", theendless123ScoreManager.scoreCount);
                }

                // These run values are reset to zero before leaving, and EndthLevel records which
                // level ended.
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

                PlayerPrefs.SetString("EndthLevel", currentScene);

                SceneManager.LoadScene("Arcade Game Over");
            }
        }

        if(Reviving == true)
        {

            // respawnTiming starts at 2 in RespawnCo and drops each frame, so the shield animation
            // slows from speed 2 toward 0 over the revive, for example speed 1 after one second.
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
            
        }

        if(cameFromReviving == true)
        {
            // During the cameFromReviving window, three seconds as set at the end of RespawnCo,
            // the player carries the GodMood tag, which power-up pickups accept as the player.
            theLevel123Player.tag = "GodMood";
            if(cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if(cameFromRevivingTimer <= 0)
            {
                cameFromReviving = false;
            }
        }
        

    }

    public void onDeath()
    {
        // The ad revive button shows only when a rewarded video is ready and no revive has been
        // used yet; noOfRevive, read from PlayerPrefs, hides it again at 1 or more.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);

        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        onDeathScreen.SetActive(true);

        if(noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }
        // Token cost grows by 20 per earlier revive: 20 for the first, 40 for the second, 60 for
        // the third. Level123PauseMenu charges the same amount.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));

        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();

        // Deactivating the player removes it from play; RespawnCo reactivates it on revive.
        theLevel123Player.gameObject.SetActive(false);

        onDeathCountDown = 10f;
        onDeathActive = true;

    }



    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        

        if (coIsRunning == false)
        {
            coIsRunning = true;
            // RespawnCo runs only when adRevive or the player's shieldMode is set; otherwise the
            // player stays inactive.
            if (adRevive || theLevel123Player.shieldMode == true)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel123Player.gameObject.SetActive(false);
            }
        }

    }

    public void reviveWithAds()
    {
        Muzik.Stop();

        ShowOptions options = new ShowOptions();
        // HandleShowResult receives the ad outcome.
        options.resultCallback = HandleShowResult;

        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult saigo)
    {
        // A finished ad hides the explosion and stops the death countdown before calling Respawn.
        // Any other result only restarts the music and removes the ad button, leaving the
        // countdown running.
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


        // Each revive increments NoOfRevive in PlayerPrefs, which raises the next token cost and
        // hides the ad option on the next death.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;
        theLevel123Player.shieldMode = false;


        // The player reappears at x = 0, three units above where it died; for example, a death at
        // y = -40 respawns at (0, -37, 0).
        respawnPosition = new Vector3(0, theLevel123Player.transform.position.y + 3f, 0);

        theLevel123Player.gameObject.SetActive(false);
        theLevel123Player.canMove = false;
        // Gravity is zeroed while the shield plays, so the player hangs in place until
        // waitToRespawn passes and gravity is set back to 0.32.
        theLevel123Player.GetComponent<Rigidbody2D>().gravityScale = 0f;

        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();

        theLevel123Player.transform.position = respawnPosition;
        theLevel123Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel123Player.canMove = true;
        theLevel123Player.GetComponent<Rigidbody2D>().gravityScale = 0.32f;
        theLevel123Player.shortInvincibility = true;
        ShieldOfDeath.SetActive(false);
        // After the shield, the player gets shortInvincibility plus the three-second
        // cameFromReviving window that Update counts down.
        cameFromReviving = true;
        cameFromRevivingTimer = 3;

        Reviving = false;
        deathing = false;
        coIsRunning = false;
        // Restores the front-facing view of the current form. The ship views are used while the
        // ship power-up is active and the normal views otherwise; in both cases the side views are
        // hidden.
        if (theLevel123PowerUpManager.shipPowerActive == false)
        {
            theLevel123Player.FrontView.SetActive(true);
            theLevel123Player.SideView1.SetActive(false);
            theLevel123Player.SideView2.SetActive(false);
        }
        else
        {
            theLevel123Player.ShipMainView.SetActive(true);
            theLevel123Player.ShipSideView1.SetActive(false);
            theLevel123Player.ShipSideView2.SetActive(false);
        }
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time scale is set near zero rather than to zero so the countdown's WaitForSeconds, which
        // uses scaled time, can still finish: each 0.000001-second wait then lasts about one real
        // second.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;

        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }

    IEnumerator Countdown(int seconds)
    {
        // Called with 4, the loop shows 3, 2, 1 and then GLIDE, stopping the countdown sound on
        // the last step. It then restores normal time and lets the player move.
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
        theLevel123Player.canMove = true;


    }

    public void AYSYes()
    {

        // This local name hides the field. Quitting from the pause menu goes straight to the
        // game-over scene for this level and clears OrbNumber, without saving a score here.
        string currentScene = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", currentScene);

        PlayerPrefs.SetInt("OrbNumber", 0);

        SceneManager.LoadScene("Arcade Game Over");

    }



    public void YesMoreTokens()
    {
        // Clearing onDeathActive stops the countdown from loading the game-over scene before the
        // store scene loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
