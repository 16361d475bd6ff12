/*
 * Runs one level's life cycle: the coin tally, pause and resume, death, revive and the move to the
 * end scenes. Coin pickups call AddCoins, the player side calls onDeath, and UI buttons call
 * Respawn, reviveWithAds, SkipButton, ResumeGame and the exit methods. Update drives the per-frame
 * timers: the death countdown that ends the run and writes its results to PlayerPrefs, the shield
 * animation while reviving, and the short grace period after a revive. Flags such as
 * onDeathActive, coIsRunning, backOnce and cameFromReviving carry state between these calls and
 * the RespawnCo and Countdown coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level7LevelManager : MonoBehaviour
{
    /// <summary>
    /// onDeathCountDown starts at 3, but onDeath resets it to 10 before Update counts it down.
    /// waitToRespawn is the pause inside RespawnCo before control returns to the player.
    /// </summary>
    public float waitToRespawn, onDeathCountDown = 3f;
    public Level7PlayerController theLevel7Player;
    public Level7PowerUpManager theLevel7PowerUpManager;
    public sevenScoreManager thesevenScoreManager;
    public GameObject theMainPlayer;
    /// <summary>
    /// coinCount is the running total shown in coinText and saved as CoinCount when the run ends.
    /// </summary>
    public int coinCount, coinHolder;
    public Slider slider;
    public bool respawnCoActive;
    public bool adRevive;
    public bool Reviving;

    public Vector3 respawnPosition;
    public bool activateUnicorn, activateMoon;

    public float UnicornCountDown, MoonCountDown;
    public GameObject onDeathScreen;
    public bool onDeathActive;
    public Text coinText;
    public bool deathing;
    public int coinsForObj;
    /// <summary>
    /// These flags pick how many orbs are recorded at the end of the run. Update checks objThree
    /// first, so the highest flag that is set wins.
    /// </summary>
    public bool objOne, objTwo, objThree;
    public int firstOrb, secondOrb, thirdOrb;
    /// <summary>
    /// Start fills these from PlayerPrefs so an earlier coin total carries into this level when
    /// ActivatedCoinSpinner is set.
    /// </summary>
    public int fromTheMooncoinCount, previousTempoCoinCount, activateCoinSpinnerBefore;

    public GameObject thePauseScreen;
    public bool backOnce;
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
    /// <summary>
    /// noOfRevive is read from the NoOfRevive key. It sets the revive price, 20 + 20 * noOfRevive,
    /// and once it reaches 1 the ad revive button is hidden.
    /// </summary>
    public int noOfRevive;
    public GameObject ShieldOfDeath, ReviveWithAds;
    public bool sliderMax;
    /// <summary>
    /// coIsRunning blocks a second respawn while one is still being handled; RespawnCo clears it
    /// when it finishes.
    /// </summary>
    public bool coIsRunning, reviveAgainWithAds, beSafeUnSub;

    public AudioSource coinSound, doubleCoinSound, deathSplosionSound, shieldOfDeathSound, countodowno, backSound;

    public bool playingSoundOnce;
    public AudioSource Muzik;

    public void pauseWithBack()
    {
        // backOnce stops repeated Escape presses from halving the music again. ResumeGame clears
        // it and doubles the volume back, so each pause must be paired with a resume.
        if (!backOnce)
        {
            // A time scale of 0 freezes Time.deltaTime, which stops every timer in Update,
            // including the death countdown.
            Time.timeScale = 0.0f;
            countodowno.Stop();
            playSoundOnce(); //whoosh
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theLevel7Player.canMove = false;
        }

        backOnce = true;
    }

    public void playSoundOnce()
    {
        // The flag keeps the whoosh from replaying until ResumeGame clears it.
        if (!playingSoundOnce)
        {
            backSound.Play();
        }

        playingSoundOnce = true;

    }

    // Start is called before the first frame update
    void Start()
    {
        // Resets the time scale in case the scene was loaded while a pause still held it at 0.
        Time.timeScale = 1.0f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // If a coin spinner was active earlier, the run starts with both stored counts added. For
        // example, 12 moon coins plus 8 tempo coins start the run at 20.
        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        // Overwrites the token balance that TokenRevive in Level7PauseMenu reads, each time the
        // level starts.
        PlayerPrefs.SetInt("TokenHolder", 50000);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        var sceneName = SceneManager.GetActiveScene().name;

        // The explosion follows the player every frame, so it appears where the player died once
        // onDeath turns it on.
        deathSplosion.transform.position = theLevel7Player.transform.position;
        deathSplosion.transform.rotation = theLevel7Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        // While sliderMax is true, the success scene is loaded every frame and no results are
        // saved on this path.
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        if (onDeathActive)
        {

            // Counts down from the 10 seconds set in onDeath, and the slider shows what is left.
            // Each SkipButton press takes off 2 seconds, so five presses end the wait.
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;
            if (deathTimer >= 0f)
            {
                deathTimer -= Time.deltaTime;
            }

            // After the 0.8 second explosion, the player revives on their own only when
            // EnergyVinny is set and no revive has been used yet. onDeath hid the death screen for
            // that case.
            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);
                if (theLevel7Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            if (onDeathCountDown <= 0)
            {
                // Results are saved before the end scene loads. The moon and tempo counts are
                // zeroed so that the next Start does not add them again.
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", thesevenScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

                // Each level keeps its best orb count, which can only go up. For example, if 3 is
                // stored and this run earns 2, the "< 3" check fails and 3 stays.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", sceneName);
                    if (sceneName == "Level 7")
                    {
                        PlayerPrefs.SetInt("Level7OrbNumber", 3);
                    }
                    else if (sceneName == "Level 17")
                    {
                        PlayerPrefs.SetInt("Level17OrbNumber", 3);
                    }
                    SceneManager.LoadScene("Success Game Over");

                } else if (objTwo)
                {
                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", sceneName);
                    if (sceneName == "Level 7")
                    {
                        if(PlayerPrefs.GetInt("Level7OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level7OrbNumber", 2);
                        }
                    }
                    else if (sceneName == "Level 17")
                    {
                        if (PlayerPrefs.GetInt("Level17OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level17OrbNumber", 2);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");
                    
                } else if (objOne)
                {
                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", sceneName);

                    if (sceneName == "Level 7")
                    {
                        if (PlayerPrefs.GetInt("Level7OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level7OrbNumber", 1);
                        }
                    }
                    else if (sceneName == "Level 17")
                    {
                        if (PlayerPrefs.GetInt("Level17OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level17OrbNumber", 1);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");
                    
                } else
                {
                    // With no objective met, 0 is written only when the stored value is below 1,
                    // so orbs from earlier runs are kept, and the Game Over scene loads.
                    PlayerPrefs.SetString("EndthLevel", sceneName);
                    if (sceneName == "Level 7")
                    {
                        if (PlayerPrefs.GetInt("Level7OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level7OrbNumber", 0);
                        }
                    }
                    else if (sceneName == "Level 17")
                    {
                        if (PlayerPrefs.GetInt("Level17OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level17OrbNumber", 0);
                        }
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }

            }
        }

        if (Reviving)
        {
            // respawnTiming starts at 2 in RespawnCo. It is used as the animator speed, so the
            // shield animation slows as the timer falls.
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // For 3 seconds after a revive, the player carries the GodMood tag, which coins and
        // power-ups still accept. When the timer ends, the tag becomes Player if no shield is
        // active and BlueShieldMode if the normal shield is active. If only the golden shield is
        // active, the tag is left unchanged.
        if (cameFromReviving)
        {
            theLevel7Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel7PowerUpManager.goldenShieldPowerActive && !theLevel7PowerUpManager.shieldPowerActive)
                {
                    theLevel7Player.tag = "Player";
                }
                if (theLevel7PowerUpManager.shieldPowerActive)
                {
                    theLevel7Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }
    }

    public void onDeath()
    {
        // The ad option is offered only when the rewarded video is ready, and it is hidden again
        // below once a revive has been used.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // With EnergyVinny set and no revive used, the screen stays hidden because Update will
        // respawn the player automatically.
        if (theLevel7Player.EnergyVinny)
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

        if (noOfRevive >=1)
        {
            ReviveWithAds.SetActive(false);
        }
        // The price is 20 tokens plus 20 per revive already used: 0 revives cost 20, 1 costs 40
        // and 2 cost 60. This matches the check in TokenRevive.
        TokenCounterText.text = "Revive " + ((20 + (20 * noOfRevive)));
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel7Player.gameObject.SetActive(false);
        // Gives the player 10 seconds to choose before Update ends the run.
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
        else
        {
            coIsRunning = true;
            // The coroutine starts only when adRevive or the player's shieldMode is set. Otherwise
            // the player stays inactive.
            if (adRevive || theLevel7Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel7Player.gameObject.SetActive(false);
            }

        }
    }
    public void reviveWithAds()
    {
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options); //my Placement ID
    }

    void HandleShowResult(ShowResult saigo)
    {
        // Only a finished video revives the player. A skipped or failed video hides the ad button
        // and leaves the death countdown running. Music resumes in both cases.
        if (saigo == ShowResult.Finished)
        {
            Muzik.Play();
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            // Clearing onDeathActive stops the countdown in Update, and zeroing deathTimer ends
            // the explosion phase before Respawn runs.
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
        onDeathCountDown -= 2f;
    }

    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;
        // Raises the stored revive count, which raises the next price and rules out the ad and
        // automatic revives.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
        Reviving = true;
        deathing = true;
        theLevel7Player.shieldMode = false;
        // The player comes back at x = 0, 3 units above where they died, with gravity off and
        // movement locked until the wait ends.
        respawnPosition = new Vector3(0f, theLevel7Player.transform.position.y + 3f);
        theLevel7Player.gameObject.SetActive(false);
        theLevel7Player.canMove = false;
        theLevel7Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel7Player.transform.position = respawnPosition;
        theLevel7Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel7Player.canMove = true;
        theLevel7Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);
        // Starts the 3 second grace period that Update handles.
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    public void AddCoins(int coinsToAdd)
    {
        // A value of 1 plays the single coin sound and any other value plays the double sound.
        // coinsForObj keeps the last amount added.
        if (coinsToAdd == 1)
        {
            coinSound.Play();
        }
        else
        {
            doubleCoinSound.Play();
        }

        coinsForObj = coinsToAdd;
        coinCount = coinCount+ coinsToAdd;
        coinText.text = " " + coinCount;
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // The time scale is set close to 0 rather than to 0, because WaitForSeconds uses scaled
        // time and would never finish at 0. At this scale, Countdown's wait of 0.000001 scaled
        // seconds lasts about one real second per step.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        // Countdown(4) shows 3, 2, 1 and FLY, then restores normal time and lets the player move.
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


            // count runs from 4 down to 1, and each value maps to one label.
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
        theLevel7Player.canMove = true;
    }

    public void AYSYes()
    {
        // Leaving through the confirm dialog saves the coins and records zero orbs before Game
        // Over loads.
        string sceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", sceneName);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens()
    {
        // Clearing onDeathActive stops Update's countdown from ending the run while the Store
        // loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
