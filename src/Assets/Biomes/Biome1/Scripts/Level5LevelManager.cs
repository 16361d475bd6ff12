/*
 * Runs one level's life cycle for the player: the coin tally, pause and resume, death, revive and
 * the end-of-run save. A death goes through onDeath, which starts a 10-second countdown that
 * Update runs down each frame. A revive from a watched rewarded ad, from spent tokens, or
 * automatically when EnergyVinny is set and no revive has been used leads to Respawn and the
 * RespawnCo coroutine. If the countdown reaches zero instead, coins, score and orb results go to
 * PlayerPrefs and a result scene loads. The flags onDeathActive, Reviving, cameFromReviving and
 * coIsRunning are state shared by Update, the coroutines and the button handlers, so the order in
 * which they are set matters.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level5LevelManager : MonoBehaviour {

    public float waitToRespawn;

    public Level5PlayerController theLevel5Player;
    public Level5PowerUpManager theLevel5PowerUpManager;

    public fiveScoreManager thefiveScoreManager;
    public GameObject theMainPlayer;

    /// <summary>
    /// Running coin total for the run, shown in coinText and saved as CoinCount when the run ends
    /// or is left; Start may seed it with coins carried over from earlier scenes.
    /// </summary>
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
    public float onDeathCountDown = 3f;
    public bool onDeathActive;

    public Text coinText;

    public bool deathing;

    /// <summary>
    /// Amount from the most recent AddCoins call, not a total.
    /// </summary>
    public int coinsForObj;

    /// <summary>
    /// Objective flags read when the death countdown ends; the highest one set decides the orb
    /// count (three, two, one or none) and which result scene loads.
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

    public int activateCoinSpinnerBefore;

    //pause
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
    /// <summary>
    /// Revives already used, mirrored from the NoOfRevive key; the token price is 20 + 20 *
    /// noOfRevive, so 0 used costs 20 and 1 used costs 40.
    /// </summary>
    public int noOfRevive;
    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;
    public bool sliderMax;
    /// <summary>
    /// Set by Respawn before it branches and cleared only at the end of RespawnCo, so Respawn calls
    /// made while a revive runs do nothing.
    /// </summary>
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

    /// <summary>
    /// Keeps repeated Escape presses from halving the music volume again; ResumeGame clears it.
    /// </summary>
    public bool backOnce;

    /// <summary>
    /// Setting timeScale to 0 freezes scaled time, physics and the death countdown in Update; the
    /// volume halving here is undone by the doubling in ResumeGame, so the two must stay paired.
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
            theLevel5Player.canMove = false;
        }
        backOnce = true;
    }

    /// <summary>
    /// Plays the back sound only once per pause; ResumeGame resets playingSoundOnce.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    void Start () {
        // timeScale is global and survives scene loads, so a pause or the near-zero resume scale
        // would otherwise carry into this level.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;


        // A value of 1 or more means coins from earlier scenes were kept; e.g. MoonCoinCount 12
        // and Level3TempoCoinCount 5 start the run at 17. Both keys are zeroed when the death
        // countdown ends.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if (activateCoinSpinnerBefore >= 1)
        {
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");

            coinCount = fromTheMooncoinCount + previousTempoCoinCount; 
            coinText.text = " " + coinCount;
        }



    }
	
	void Update () {

        // In Unity, Escape also receives the Android back button.
        if (Input.GetKeyDown (KeyCode.Escape))
        {
            pauseWithBack();
        }

        string fromWhichLevel = SceneManager.GetActiveScene().name;

        //on Death 
        deathSplosion.transform.position = theLevel5Player.transform.position;
        deathSplosion.transform.rotation = theLevel5Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if(!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }


        //on death finish the game
        if (sliderMax)
        {
            // While sliderMax is set, the success scene loads whatever the death state.
            SceneManager.LoadScene("Success Game Over");
        }

        // onDeathCountDown starts at 10 in onDeath, drives the countdown slider and ends the run
        // at zero unless a revive or a button clears onDeathActive first.
        if (onDeathActive)
        {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;

            deathing = true;
            // deathTimer (0.8 s from onDeath) gives the explosion time to play; after it, a player
            // with EnergyVinny and no revives used is revived at once without the death screen.
            if (deathTimer >= 0f)
                deathTimer -= Time.deltaTime;

            if (deathTimer <= 0f)
            {
                deathSplosion.SetActive(false);

                if (theLevel5Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            if (onDeathCountDown <= 0f)
            {
                // Saves coins and score and zeroes the carried-over coin keys, so that Start in a
                // later level does not add them again.
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("SEGOScoreCount", thefiveScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);




                // Per-level best orb counts only go up: three always writes 3, two writes only if
                // the stored best is below 3, and one only if it is below 2. Example: with 2
                // stored and one earned, the check 2 < 2 fails and 2 stays.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", fromWhichLevel);

                    if (fromWhichLevel == "Level 5")
                    {
                        PlayerPrefs.SetInt("Level5OrbNumber", 3);
                    }
                    else if (fromWhichLevel == "Level 16")
                    {
                        PlayerPrefs.SetInt("Level16OrbNumber", 3);
                    }

                    SceneManager.LoadScene("Success Game Over");
                }

                else if (objTwo)
                {

                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", fromWhichLevel);
                    if (fromWhichLevel == "Level 5")
                    {
                        if (PlayerPrefs.GetInt("Level5OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level5OrbNumber", 2);
                        }
                    }
                    else if (fromWhichLevel == "Level 16")
                    {
                        if (PlayerPrefs.GetInt("Level16OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level16OrbNumber", 2);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objOne)
                {

                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", fromWhichLevel);
                    if (fromWhichLevel == "Level 5")
                    {
                        if (PlayerPrefs.GetInt("Level5OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level5OrbNumber", 1);
                        }
                    }
                    else if (fromWhichLevel == "Level 16")
                    {
                        if (PlayerPrefs.GetInt("Level16OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level16OrbNumber", 1);
                        }
                    }
                    SceneManager.LoadScene("Success Game Over");

                }

               else
                {
                    // No objective met: the stored best is written as 0 only when it is already
                    // below 1, so any earlier orb result is kept, and the plain Game Over scene
                    // loads.
                    PlayerPrefs.SetString("EndthLevel", fromWhichLevel);
                    if (fromWhichLevel == "Level 5")
                    {
                        if (PlayerPrefs.GetInt("Level5OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level5OrbNumber", 0);
                        }
                    }
                    else if (fromWhichLevel == "Level 16")
                    {
                        if (PlayerPrefs.GetInt("Level16OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level16OrbNumber", 0);
                        }
                    }
                    PlayerPrefs.SetInt("OrbNumber", 0);
                    SceneManager.LoadScene("Game Over");
                }
            }
        }

        // While the shield plays, its animation speed follows respawnTiming, which starts at 2 in
        // RespawnCo and falls with elapsed time, so the animation slows down over the revive.
        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // After a revive the player is tagged GodMood for cameFromRevivingTimer (3 s from
        // RespawnCo); power-ups accept both tags, and the tag goes back to Player only when no
        // golden shield is active.
        if (cameFromReviving)
        {
            theLevel5Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0f)
                cameFromRevivingTimer -= Time.deltaTime;
            if (cameFromRevivingTimer <= 0f)
            {
                if (!theLevel5PowerUpManager.goldenShieldPowerActive)
                {
                    theLevel5Player.tag = "Player";
                }
            }
        }
    }

    /// <summary>
    /// Starts the death sequence: decides which revive options to show, hides the player, plays the
    /// explosion and arms both timers that Update runs down.
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // With EnergyVinny and no revive used, the death screen stays hidden because Update
        // revives automatically once deathTimer runs out.
        if (theLevel5Player.EnergyVinny)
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

        // The rewarded-ad revive is offered only before the first revive, even when an ad is
        // ready.
        if (noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false);
        }

        // Shows the token price, e.g. 20 with no revives used and 60 after two.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));

        deathTimer = .8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theLevel5Player.gameObject.SetActive(false);
        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    /// <summary>
    /// Revive entry point shared by the automatic path, the ad callback and the pause menu's token
    /// button. It starts RespawnCo only when adRevive or the player's shieldMode is set; otherwise
    /// it leaves the player hidden.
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
            if (adRevive || theLevel5Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel5Player.gameObject.SetActive(false);
            }
        }
    }

    public void reviveWithAds()
    {
        Muzik.Stop();
        // The result arrives later through HandleShowResult; music stops here and is restarted
        // there on every outcome.
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult saigo)
    {
        // Only a fully watched ad revives. Any other result hides the ad button and leaves the
        // death countdown running.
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
        // Takes 2 seconds off the 10-second death countdown per press.
        onDeathCountDown -= 2f;
    }

    /// <summary>
    /// Records the revive in NoOfRevive first, which raises the price of the next one. It then
    /// places the player 3 units above its death height at x = 0, with gravity off and the shield
    /// shown, and waits waitToRespawn seconds. Control comes back with gravity 0.3 and a 3-second
    /// GodMood window.
    /// </summary>
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2f;

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;

        theLevel5Player.shieldMode = false;

       

            respawnPosition = new Vector3(0, theLevel5Player.transform.position.y + 3f, 0);
            theLevel5Player.gameObject.SetActive(false);
            theLevel5Player.canMove = false;
            theLevel5Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
            onDeathScreen.SetActive(false);

            ShieldOfDeath.SetActive(true);
            shieldOfDeathSound.Play();
            theLevel5Player.transform.position = respawnPosition;

            theLevel5Player.gameObject.SetActive(true);

            yield return new WaitForSeconds(waitToRespawn);

            theLevel5Player.canMove = true;

            theLevel5Player.GetComponent<Rigidbody2D>().gravityScale = .3f;

            ShieldOfDeath.SetActive(false);
            cameFromReviving = true;
            cameFromRevivingTimer = 3f;
            Reviving = false;
            deathing = false;
            // Clearing coIsRunning last lets a later death's Respawn start a new coroutine.
            coIsRunning = false;
     }

    public void AddCoins(int coinsToAdd)
    {
        // A value of 1 plays the single-coin sound; any other value plays the double one.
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
        // A timeScale of 0.000001 keeps the game almost frozen while Countdown runs; the volume
        // doubling undoes the halving done on pause.
        Time.timeScale = .000001f;
        Muzik.volume = Muzik.volume * 2f;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();

    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so 0.000001 s at timeScale 0.000001 lasts about one real
    /// second. With seconds = 4 the loop shows 3, 2, 1 and FLY about a second apart, then restores
    /// full speed and lets the player move.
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
        theLevel5Player.canMove = true;
    }

    /// <summary>
    /// Leaves from the confirm dialog, saving coins and recording zero orbs before the Game Over
    /// scene.
    /// </summary>
    public void AYSYes()
    {
        string fromWhichLevel = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", fromWhichLevel);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens()
    {
        // Clears onDeathActive first so that the death countdown stops before the store loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }


}
