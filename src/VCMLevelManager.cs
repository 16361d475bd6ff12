/*
 * Runs one level's play session: it counts coins, pauses and resumes, handles player death and
 * revival, and writes the run's results to PlayerPrefs before loading a result scene. Start
 * rebuilds the coin total from values that earlier scenes left in PlayerPrefs. Update drives the
 * frame timers for the death screen, the revival shield and the period of protection after a
 * revive. A death goes through onDeath, then the Update countdown, and then either Respawn (which
 * may start RespawnCo) or OrbChecker, which saves coins, score and objective orbs and changes
 * scene. Update, the coroutines and the button handlers all read and write the same public flags,
 * so the order in which they are set matters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// Every timer here counts down with Time.deltaTime, and RespawnCo and Countdown wait with
/// WaitForSeconds, so all of them use scaled time and stop while Time.timeScale is 0.
/// </summary>
public class VCMLevelManager : MonoBehaviour
{

    /// <summary>
    /// RespawnCo waits this many scaled seconds while the player hangs in place behind the shield,
    /// and then gives control back.
    /// </summary>
    public float waitToRespawn;                                             //How long before player respawns

    public VCMPlayerController theVCMPlayer;                                //Getting the info of the players stats from the VCMPlayer Script
    public VCMScoreManager theVCMScoreManager;                              //Getting the score number from the VCMScoreManager Script
    public VCMPowerUpManager theVCMPowerUpManager;                          //Getting the PowerUp Related info from the VCMPowerUpManager Script
    public GameObject theMainPlayer;                                        //Getting info of the main ChargeOn object 

    /// <summary>
    /// Shown in coinText and saved as "CoinCount" by OrbChecker and AYSYes; Start can replace it
    /// with a total carried over from earlier scenes.
    /// </summary>
    public int coinCount;                                                   //coinCount for the entire game
    public int coinHolder;                                                  //Will hold the coin counter set at the start of the level
    public bool respawnCoActive;                                            //Determines if the respawnCo process is active
    /// <summary>
    /// Respawn reads this: RespawnCo starts only when this flag or the player's shieldMode is true.
    /// </summary>
    public bool adRevive;                                                   //Only when the player respawns from a revive from an ad, this is true
    /// <summary>
    /// While true, Update drains respawnTiming into the speed of the shield animator.
    /// </summary>
    public bool Reviving;                                                   //Determines if revival process is running
    public Vector3 respawnPosition;                                         //The position where the player will respawn

    public bool activateUnicorn;                                            //Determines if the player activated the heavens coins power up
    public bool activateMoon;                                               //Determines if the player activated the coinspinner power up
    public float UnicornCountDown;                                          //Gets the timer duration from the VCMPowerUp manager.
    public float MoonCountDown;                                             //Gets the timer duration from the VCMPowerUp manager.

    public GameObject onDeathScreen;                                        //The screen that pops when the player dies
    /// <summary>
    /// Set by onDeath. While true, Update runs the death timers. When false, Update hides
    /// deathSplosion on every frame.
    /// </summary>
    public bool onDeathActive;                                              //Determines if the onDeathScreen is active, also determines if the complete ondeath process is active
    /// <summary>
    /// The starting value of 3 is replaced with 10 by each onDeath call. SkipButton takes 2 off,
    /// and OrbChecker runs once it reaches 0.
    /// </summary>
    public float onDeathCountDown = 3;                                      //Timer that lets player skip the onDeathScreen, so the player doesnt have to wait
    public Text coinText;                                                   //Getting the canvas text area that lists coins gathered
    /// <summary>
    /// Set true on each death frame and by RespawnCo, and cleared at the end of RespawnCo.
    /// </summary>
    public bool deathing;                                                   //Determines if the player is dead and the entire process is active

    /// <summary>
    /// Holds the amount of the most recent pickup only; AddCoins overwrites it and does not add to
    /// it.
    /// </summary>
    public int coinsForObj;                                                 //How many coins we need for the third obj

    /// <summary>
    /// OrbChecker tests objThree, then objTwo, then objOne, so the highest flag that is true
    /// decides the saved result.
    /// </summary>
    public bool objOne;
    public bool objTwo;
    public bool objThree;

    /// <summary>
    /// Each is set to 1, 2 or 3 just before OrbChecker saves it as "OrbNumber".
    /// </summary>
    public int firstOrb;
    public int secondOrb;
    public int thirdOrb;

    /// <summary>
    /// Its value is saved as "EndthLevelSlider" whenever OrbChecker records at least one objective.
    /// </summary>
    public Slider slider;                                                  //Slider of the ProgressBar

    /// <summary>
    /// Coin totals that Start reads back from PlayerPrefs; the moon or unicorn total is added to
    /// the tempo total.
    /// </summary>
    public int fromTheMooncoinCount;
    public int previousTempoCoinCount;
    public int fromTheUnicorncoinCount;

    /// <summary>
    /// Read from PlayerPrefs in Start. A value of 1 or more means the matching carried-over total
    /// is used.
    /// </summary>
    public int activateCoinSpinnerBefore;
    public int activateUnicornCoinsBefore;

    public GameObject thePauseScreen;                                       //Getting the Object that serves as the pause screen
    /// <summary>
    /// Loop counter for Countdown. It runs from 4 down to 1, and each value picks the text to show.
    /// </summary>
    public float count;                                                     //Timer for the countdown during Resuming the game
    public Text Resumptiontext;                                             //Text for the Resumption timer for the countdown

    public GameObject deathSplosion;                                        //Animation for the death of the player
    public Animator deathAnim;                                              //Animator for the animation of the player's death
    /// <summary>
    /// Set to 0.8 by onDeath. When it reaches 0, Update hides the explosion and may start the free
    /// revive.
    /// </summary>
    public float deathTimer;                                                //Timer for death animation

    public bool cameFromReviving;                                           //Determines if the player revived from death
    /// <summary>
    /// Set to 3 by RespawnCo. It counts the seconds the player keeps the "GodMood" tag after a
    /// revive.
    /// </summary>
    public float cameFromRevivingTimer;                                     //Timer for revival process

    /// <summary>
    /// Update copies onDeathCountDown into this slider on every death frame, so it shows the time
    /// left before OrbChecker runs.
    /// </summary>
    public Slider sliderCountdown;                                          //Getting the slider that serves as the countdown which token timer that lets player skip the onDeathScreen, so the player doesnt have to wait

    /// <summary>
    /// RespawnCo sets this to 2. Update then lowers it each frame and uses it directly as the
    /// animator speed, so the shield animation slows down; for example, one second in, the speed is
    /// 1.
    /// </summary>
    public float respawnTiming;                                             //Timer for the animation of shield of death
    public Animator animShieldOfDeath;                                      //Animator that displays the real shield of the player
    public float shieldOfDeathTiming;                                       //Timer for shield appearance

    public Text TokenCounterText;                                           //Getting the token counter

    /// <summary>
    /// Copied from the "NoOfRevive" PlayerPrefs key, which RespawnCo increments. It sets the revive
    /// price text and whether the ad revive is offered.
    /// </summary>
    public int noOfRevive;     //number of revives                          

    public GameObject ShieldOfDeath;                                        //Back shield of death
    public GameObject ReviveWithAds;                                        //Getting the object so it can be unsetactive once time is zero

    /// <summary>
    /// Guards Respawn so that RespawnCo cannot start while a respawn is underway. Only the end of
    /// RespawnCo clears it.
    /// </summary>
    public bool coIsRunning;                                                //Determines if coroutine of revival process is running
    /// <summary>
    /// While true, Update calls SceneManager.LoadScene("Success Game Over") on every frame.
    /// </summary>
    public bool sliderMax;                                                  //Determines when the player has completed 100% of level
    /// <summary>
    /// Set when a rewarded ad finishes.
    /// </summary>
    public bool reviveAgainWithAds;                                         //Determines if player wants to revive again with ads

    public bool beSafeUnSub;

    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    /// <summary>
    /// Countdown sound. pauseWithBack stops it, ResumeGame starts it, and Countdown stops it when
    /// "GLIDE" is shown.
    /// </summary>
    public AudioSource countodowno;
    public AudioSource backSound;

    /// <summary>
    /// Makes backSound play once per pause; ResumeGame resets it.
    /// </summary>
    public bool playingSoundOnce;
    public AudioSource Muzik;
    /// <summary>
    /// Stops repeated Escape presses during one pause from halving the music volume again;
    /// ResumeGame resets it.
    /// </summary>
    public bool backOnce;

    /// <summary>
    /// Read from the "LevelSelector" key in Start.
    /// </summary>
    public int levelChosen;
    /// <summary>
    /// Read from the "SelectedLevel" key. OrbChecker compares it with level names to pick the
    /// per-level orb key.
    /// </summary>
    public string currentScene;

    /// <summary>
    /// Freezes the game and opens the pause screen. The first press in a pause does the work, and
    /// later presses only set backOnce again.
    /// </summary>
    public void pauseWithBack()
    {
        //Pausing with the back button on android.
        if (!backOnce)
        {

            // Time.timeScale 0 stops every deltaTime timer in Update and every scaled
            // WaitForSeconds, RespawnCo's included.
            Time.timeScale = 0;
            countodowno.Stop();
            playSoundOnce();
            // Halves the volume (0.8 becomes 0.4); ResumeGame doubles it back to 0.8.
            Muzik.volume -= Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theVCMPlayer.canMove = false;
        }
        backOnce = true;
        //----------------------------------------------
    }
    /// <summary>
    /// Plays backSound the first time it is called in a pause; ResumeGame clears the latch.
    /// </summary>
    public void playSoundOnce()
    {
        //Plays sound
        if (!playingSoundOnce)
        {
            backSound.Play();

        }
        playingSoundOnce = true;
    }
    /// <summary>
    /// Resets the time scale, starts the ad service, rebuilds the coin total from PlayerPrefs and
    /// records which scene is being played.
    /// </summary>
    void Start()
    {
        //Makes sure the game is playing normally at the start in case the pause screen was on and we came back from that screen
        Time.timeScale = 1;
        //--------------------------------------------------------------------------------------------------------------------

        //Initializes the ads
        Advertisement.Initialize("YOUR_GAME_ID");
        //---------------------------

        //Showing the coin count
        coinText.text = " " + coinCount;
        //--------------

        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install both carry-over
        // branches below are skipped.
        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");

        //Coin count with moon power up
        if (activateCoinSpinnerBefore >= 1)
        {
            // The moon total is added to the tempo total; for example, 40 + 25 shows 65 coins.
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        //-----------------------------

        //Coin count with unicorn power up
        if (activateUnicornCoinsBefore >= 1)
        {
            // If both flags are set, this branch runs second and its sum replaces the moon total.
            fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        //------------------------------

        levelChosen = PlayerPrefs.GetInt("LevelSelector");

        // The scene name is saved as "EndthLevel" at once, so the result scenes can read it
        // however the level ends.
        currentScene = PlayerPrefs.GetString("SelectedLevel");
        PlayerPrefs.SetString("EndthLevel", currentScene);



    }
    void Update()
    {
        // Unity reports the Android back button as KeyCode.Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        // The explosion follows the player's transform on every frame, so it is already in place
        // when onDeath activates it; its scale is forced to 3.
        deathSplosion.transform.position = theVCMPlayer.transform.position;
        deathSplosion.transform.rotation = theVCMPlayer.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3, 3, 3);

        // Hides the explosion whenever no death is in progress, ad revives included.
        if (!onDeathActive) { deathSplosion.SetActive(false); }

        // Reaching the end of the progress bar loads the success scene without going through
        // OrbChecker.
        if (sliderMax) { SceneManager.LoadScene("Success Game Over"); }

        if (onDeathActive)
        {
            // Starting from the 10 set by onDeath, this gives about ten seconds before OrbChecker,
            // less after each SkipButton press.
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;

            // Counts deathTimer down to 0. Once it is there, the block below runs on every later
            // death frame.
            if (deathTimer >= 0) { deathTimer -= Time.deltaTime; }
            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
                // Free revive: EnergyVinny is set and no revive has been used, which is also the
                // case where onDeath hid the death screen. Clearing onDeathActive first stops the
                // countdown.
                if (theVCMPlayer.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    // Respawn starts RespawnCo only when adRevive or shieldMode is set; otherwise
                    // it leaves the player inactive.
                    Respawn();
                }

            }


            // When the countdown runs out, OrbChecker saves the results and loads a result scene.
            if (onDeathCountDown <= 0)
            {
                OrbChecker();
            }
        }

        if (Reviving)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // During the post-revive window the tag is set to "GodMood" on every frame; the coin
        // pickups in VCMNoPrefabXoins accept this tag as well as "Player".
        if (cameFromReviving)
        {
            theVCMPlayer.tag = "GodMood";

            if (cameFromRevivingTimer >= 0) { cameFromRevivingTimer -= Time.deltaTime; }
            if (cameFromRevivingTimer <= 0)
            {

                // Restores the tag: "Player" with no shield, "BlueShieldMode" with the normal
                // shield. If only the golden shield is active, neither line runs and the tag stays
                // "GodMood".
                if (!theVCMPowerUpManager.goldenShieldPowerActive && !theVCMPowerUpManager.shieldPowerActive) { theVCMPlayer.tag = "Player"; }
                if (theVCMPowerUpManager.shieldPowerActive) { theVCMPlayer.tag = "BlueShieldMode"; }

                cameFromReviving = false;
            }
        }



    }




    /// <summary>
    /// Starts the death sequence. It offers an ad revive if one is ready, chooses whether to show
    /// the death screen, sets the price text, plays the explosion, hides the player and starts a
    /// 10-second countdown. onDeathActive is set last, and from the next frame Update drives the
    /// rest.
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        // Read fresh from PlayerPrefs, because RespawnCo writes the count there.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        if (theVCMPlayer.EnergyVinny)
        {
            // With EnergyVinny and no revive used yet, the screen stays hidden because Update will
            // revive the player once deathTimer runs out.
            if (noOfRevive < 1) { onDeathScreen.SetActive(false); }
            else { onDeathScreen.SetActive(true); }
        }
        else
        {
            onDeathScreen.SetActive(true);

        }

        // Once any revive has been used, the ad button is hidden, even if an ad was ready above.
        if (noOfRevive >= 1) { ReviveWithAds.SetActive(false); }

        // The price rises by 20 for each revive used: 0 revives gives 20, 1 gives 40, 2 gives 60.
        TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        theVCMPlayer.gameObject.SetActive(false);
        onDeathCountDown = 10;
        onDeathActive = true;
    }
    /// <summary>
    /// Hides the death screen and, unless a respawn is already underway, either starts RespawnCo or
    /// keeps the player hidden.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        // A call made while coIsRunning is true does nothing beyond hiding the screen.
        if (coIsRunning) { }
        else
        {
            coIsRunning = true;

            if (adRevive || theVCMPlayer.shieldMode)
            {
                // StartCoroutine with a string looks the method up by name, so renaming RespawnCo
                // would stop this call from finding it.
                StartCoroutine("RespawnCo");
            }
            else
            {
                // In this branch coIsRunning stays true, because only RespawnCo clears it, so
                // later Respawn calls are ignored.
                theVCMPlayer.gameObject.SetActive(false);
            }

        }




    }
    /// <summary>
    /// Mutes the music and shows the rewarded video; HandleShowResult receives the outcome.
    /// </summary>
    public void reviveWithAds()
    {
        Muzik.Stop();

        var options = new ShowOptions
        {
            resultCallback = HandleShowResult
        };

        Advertisement.Show("rewardedVideo", options);

    }

    /// <summary>
    /// A finished ad ends the death sequence and calls Respawn; a skipped or failed ad restores the
    /// music and hides the ad button.
    /// </summary>
    void HandleShowResult(ShowResult saigo)
    {

        if (saigo == ShowResult.Finished)
        {
            Muzik.Play();
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            // Clearing onDeathActive stops the countdown, so OrbChecker no longer fires for this
            // death.
            onDeathActive = false;
            deathTimer = 0;
            Respawn();
        }
        else
        {
            Muzik.Play();
            // Hiding the button leaves no second attempt for this death.
            ReviveWithAds.SetActive(false);
        }

    }

    /// <summary>
    /// Each press takes two seconds off the death countdown: 10 becomes 8, and five presses reach
    /// 0, so OrbChecker runs on the next frame.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown -= 2;
    }
    /// <summary>
    /// Revives the player: it counts the revive, uses up the shield, lifts the player 3 units above
    /// the death point and holds it still behind the shield. After the wait it gives back movement
    /// and gravity and opens a 3-second "GodMood" window.
    /// </summary>
    public IEnumerator RespawnCo()
    {
        respawnTiming = 2;



        // The count is stored in PlayerPrefs, so the next onDeath shows a higher price and no ad
        // button.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);


        Reviving = true;
        deathing = true;




        theVCMPlayer.shieldMode = false;
        // X and Z go back to 0, and only the height of the death point is kept, plus 3.
        respawnPosition = new Vector3(0, theVCMPlayer.transform.position.y + 3, 0);
        // The player is deactivated while it is moved, with gravity 0 and movement blocked, so it
        // hangs in place until the wait ends.
        theVCMPlayer.gameObject.SetActive(false);
        theVCMPlayer.canMove = false;
        theVCMPlayer.GetComponent<Rigidbody2D>().gravityScale = 0;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theVCMPlayer.transform.position = respawnPosition;
        theVCMPlayer.gameObject.SetActive(true);
        // Scaled wait: pausing during the shield stretches it.
        yield return new WaitForSeconds(waitToRespawn);
        theVCMPlayer.canMove = true;
        // Gravity is set to the fixed value 0.3, not to whatever it was before the death.
        theVCMPlayer.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);

        cameFromReviving = true;
        cameFromRevivingTimer = 3;

        Reviving = false;
        deathing = false;

        // The guard is cleared last, so Respawn cannot start a second coroutine during any part of
        // this one.
        coIsRunning = false;

    }
    /// <summary>
    /// Adds to the running total and updates the label. An amount of exactly 1 plays coinSound, and
    /// any other amount plays doubleCoinSound.
    /// </summary>
    public void AddCoins(int coinsToAdd)
    {
        if (coinsToAdd == 1) { coinSound.Play(); }
        else { doubleCoinSound.Play(); }
        coinsForObj = coinsToAdd;
        coinCount = coinCount + coinsToAdd;
        coinText.text = " " + coinCount;

    }
    /// <summary>
    /// Closes the pause screen and runs a four-step countdown before play continues.
    /// </summary>
    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // A tiny scale rather than 0 keeps the game almost frozen but lets Countdown's scaled
        // waits finish: one real second advances scaled time by about 0.000001 seconds.
        Time.timeScale = 0.000001f;

        // Doubling reverses the halving done in pauseWithBack: 0.4 becomes 0.8.
        Muzik.volume += Muzik.volume;

        backOnce = false;

        StartCoroutine(Countdown(4));

        playingSoundOnce = false;


        countodowno.Play();

    }
    /// <summary>
    /// Shows "3", "2", "1" and "GLIDE" for count 4 down to 1, then hides the text, gives back
    /// movement and sets normal speed.
    /// </summary>
    IEnumerator Countdown(int seconds)
    {
        count = seconds;
        while (count > 0)
        {
            Resumptiontext.gameObject.SetActive(true);
            // count is a float, but it starts at a whole number and drops by 1 each step, so these
            // exact comparisons hold.
            if (count == 4) { Resumptiontext.text = "3"; }
            else if (count == 3) { Resumptiontext.text = "2"; }
            else if (count == 2) { Resumptiontext.text = "1"; }
            else if (count == 1) { Resumptiontext.text = "GLIDE"; countodowno.Stop(); }
            // With ResumeGame's time scale, this wait takes about one real second per step; at
            // time scale 1 it would pass almost at once.
            yield return new WaitForSeconds(0.000001f);

            count--;
        }
        Resumptiontext.gameObject.SetActive(false);
        theVCMPlayer.canMove = true;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Ends the run at "Game Over" with zero orbs. Unlike OrbChecker, it leaves the score and the
    /// carry-over keys in PlayerPrefs as they are.
    /// </summary>
    public void AYSYes()
    {
        PlayerPrefs.SetString("EndthLevel", currentScene);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }
    /// <summary>
    /// onDeathActive is cleared first, so the countdown cannot call OrbChecker before the store
    /// scene loads.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
    /// <summary>
    /// Saves coins and score, zeroes the carry-over keys and records the highest objective reached.
    /// Per level, the stored orb count never goes down: 3 is always written, 2 only over a lower
    /// value, 1 only over 0. With a stored 2 and only objOne this run, the key stays 2.
    /// </summary>
    public void OrbChecker()
    {

        //We prepackage a lot of the values bbefore our checks
        PlayerPrefs.SetInt("CoinCount", coinCount);
        // The score is stored as a float under its own key.
        PlayerPrefs.SetFloat("VCGOScoreCount", theVCMScoreManager.scoreCount);
        // Zeroing these keys stops the next level's Start from adding power-up coin totals from
        // this run.
        PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
        PlayerPrefs.SetInt("MoonCoinCount", 0);
        PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
        PlayerPrefs.SetInt("UnicornCoinCount", 0);
        PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
        PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
        //--------------------------------------------------

        if (objThree)
        {
            // Three orbs: the best possible result, so the per-level key is overwritten without a
            // check.
            thirdOrb = 3;
            PlayerPrefs.SetInt("OrbNumber", thirdOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);

            // A scene name not in this list, such as "Level 30", gets no per-level key, but
            // "OrbNumber" and the scene change still happen.
            if (currentScene == "Level 21") { PlayerPrefs.SetInt("Level21OrbNumber", 3); }
            else if (currentScene == "Level 22") { PlayerPrefs.SetInt("Level22OrbNumber", 3); }
            else if (currentScene == "Level 23") { PlayerPrefs.SetInt("Level23OrbNumber", 3); }
            else if (currentScene == "Level 24") { PlayerPrefs.SetInt("Level24OrbNumber", 3); }
            else if (currentScene == "Level 25") { PlayerPrefs.SetInt("Level25OrbNumber", 3); }
            else if (currentScene == "Level 26") { PlayerPrefs.SetInt("Level26OrbNumber", 3); }
            else if (currentScene == "Level 27") { PlayerPrefs.SetInt("Level27OrbNumber", 3); }
            else if (currentScene == "Level 28") { PlayerPrefs.SetInt("Level28OrbNumber", 3); }
            else if (currentScene == "Level 29") { PlayerPrefs.SetInt("Level29OrbNumber", 3); }
            else if (currentScene == "Level 31") { PlayerPrefs.SetInt("Level31OrbNumber", 3); }
            else if (currentScene == "Level 32") { PlayerPrefs.SetInt("Level32OrbNumber", 3); }
            else if (currentScene == "Level 33") { PlayerPrefs.SetInt("Level33OrbNumber", 3); }
            else if (currentScene == "Level 34") { PlayerPrefs.SetInt("Level34OrbNumber", 3); }
            else if (currentScene == "Level 35") { PlayerPrefs.SetInt("Level35OrbNumber", 3); }
            else if (currentScene == "Level 36") { PlayerPrefs.SetInt("Level36OrbNumber", 3); }
            else if (currentScene == "Level 37") { PlayerPrefs.SetInt("Level37OrbNumber", 3); }
            else if (currentScene == "Level 38") { PlayerPrefs.SetInt("Level38OrbNumber", 3); }
            else if (currentScene == "Level 39") { PlayerPrefs.SetInt("Level39OrbNumber", 3); }

            SceneManager.LoadScene("Success Game Over");

        }
        else if (objTwo)
        {
            // Two orbs: saved per level unless 3 is already stored.
            secondOrb = 2;
            PlayerPrefs.SetInt("OrbNumber", secondOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);

            if (currentScene == "Level 21")
            {
                // Keeps a stored 3 from an earlier run.
                if (PlayerPrefs.GetInt("Level21OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level21OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 22")
            {
                if (PlayerPrefs.GetInt("Level22OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level22OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 23")
            {
                if (PlayerPrefs.GetInt("Level23OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level23OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 24")
            {
                if (PlayerPrefs.GetInt("Level24OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level24OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 25")
            {
                if (PlayerPrefs.GetInt("Level25OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level25OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 26")
            {
                if (PlayerPrefs.GetInt("Level26OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level26OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 27")
            {
                if (PlayerPrefs.GetInt("Level27OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level27OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 28")
            {
                if (PlayerPrefs.GetInt("Level28OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level28OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 29")
            {
                if (PlayerPrefs.GetInt("Level29OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level29OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 31")
            {
                if (PlayerPrefs.GetInt("Level31OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level31OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 32")
            {
                if (PlayerPrefs.GetInt("Level32OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level32OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 33")
            {
                if (PlayerPrefs.GetInt("Level33OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level33OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 34")
            {
                if (PlayerPrefs.GetInt("Level34OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level34OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 35")
            {
                if (PlayerPrefs.GetInt("Level35OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level35OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 36")
            {
                if (PlayerPrefs.GetInt("Level36OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level36OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 37")
            {
                if (PlayerPrefs.GetInt("Level37OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level37OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 38")
            {
                if (PlayerPrefs.GetInt("Level38OrbNumber") < 3)
                {
                    PlayerPrefs.SetInt("Level38OrbNumber", 2);
                }
            }
            else if (currentScene == "Level 39")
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
            // One orb: saved per level only if the stored value is below 2.
            firstOrb = 1;
            PlayerPrefs.SetInt("OrbNumber", firstOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);

            if (currentScene == "Level 21")
            {
                // Keeps a stored 2 or 3.
                if (PlayerPrefs.GetInt("Level21OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level21OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 22")
            {
                if (PlayerPrefs.GetInt("Level22OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level22OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 23")
            {
                if (PlayerPrefs.GetInt("Level23OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level23OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 24")
            {
                if (PlayerPrefs.GetInt("Level24OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level24OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 25")
            {
                if (PlayerPrefs.GetInt("Level25OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level25OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 26")
            {
                if (PlayerPrefs.GetInt("Level26OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level26OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 27")
            {
                if (PlayerPrefs.GetInt("Level27OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level27OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 28")
            {
                if (PlayerPrefs.GetInt("Level28OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level28OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 29")
            {
                if (PlayerPrefs.GetInt("Level29OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level29OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 31")
            {
                if (PlayerPrefs.GetInt("Level31OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level31OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 32")
            {
                if (PlayerPrefs.GetInt("Level32OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level32OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 33")
            {
                if (PlayerPrefs.GetInt("Level33OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level33OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 34")
            {
                if (PlayerPrefs.GetInt("Level34OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level34OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 35")
            {
                if (PlayerPrefs.GetInt("Level35OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level35OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 36")
            {
                if (PlayerPrefs.GetInt("Level36OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level36OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 37")
            {
                if (PlayerPrefs.GetInt("Level37OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level37OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 38")
            {
                if (PlayerPrefs.GetInt("Level38OrbNumber") < 2)
                {
                    PlayerPrefs.SetInt("Level38OrbNumber", 1);
                }
            }
            else if (currentScene == "Level 39")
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
            // No objective: no "EndthLevelSlider" is written, so the value from an earlier run
            // stays.
            PlayerPrefs.SetString("EndthLevel", currentScene);
            if (currentScene == "Level 21")
            {
                // An orb count already earned stays; a missing key is written as 0.
                if (PlayerPrefs.GetInt("Level21OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level21OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 22")
            {
                if (PlayerPrefs.GetInt("Level22OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level22OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 23")
            {
                if (PlayerPrefs.GetInt("Level23OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level23OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 24")
            {
                if (PlayerPrefs.GetInt("Level24OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level24OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 25")
            {
                if (PlayerPrefs.GetInt("Level25OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level25OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 26")
            {
                if (PlayerPrefs.GetInt("Level26OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level26OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 27")
            {
                if (PlayerPrefs.GetInt("Level27OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level27OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 28")
            {
                if (PlayerPrefs.GetInt("Level28OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level28OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 29")
            {
                if (PlayerPrefs.GetInt("Level29OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level29OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 31")
            {
                if (PlayerPrefs.GetInt("Level31OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level31OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 32")
            {
                if (PlayerPrefs.GetInt("Level32OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level32OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 33")
            {
                if (PlayerPrefs.GetInt("Level33OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level33OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 34")
            {
                if (PlayerPrefs.GetInt("Level34OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level34OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 35")
            {
                if (PlayerPrefs.GetInt("Level35OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level35OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 36")
            {
                if (PlayerPrefs.GetInt("Level36OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level36OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 37")
            {
                if (PlayerPrefs.GetInt("Level37OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level37OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 38")
            {
                if (PlayerPrefs.GetInt("Level38OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level38OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 39")
            {
                if (PlayerPrefs.GetInt("Level39OrbNumber") < 1)
                {
                    PlayerPrefs.SetInt("Level39OrbNumber", 0);
                }
            }
            // "OrbNumber" is set to 0 before the failure scene loads.
            PlayerPrefs.SetInt("OrbNumber", 0);
            SceneManager.LoadScene("Game Over");
        }
    }
}
