/*
 * Runs one level's coin total, pause and resume, death, revive and end-of-level save. Once onDeath
 * sets onDeathActive, Update counts the death screen down. If the energy-flagged player has not
 * revived yet, Update respawns them automatically when the explosion ends. Otherwise the countdown
 * ends the level: Update writes coins, score and an orb rating (from objOne, objTwo, objThree) to
 * PlayerPrefs, then loads an end scene. Respawn can be reached from the automatic path, a finished
 * rewarded ad or a token purchase in the pause menu, and it starts RespawnCo only when adRevive or
 * the player's shieldMode is set. The stored "NoOfRevive" count raises the token price of each
 * later revive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Level21LevelManager : MonoBehaviour
{

    /// <summary>
    /// Seconds RespawnCo keeps the player frozen under the shield before movement and gravity
    /// return.
    /// </summary>
    public float waitToRespawn;

    public Level21PlayerController theLevel21Player;

    public two21ScoreManager thetwo21ScoreManager;

    public GameObject theMainPlayer;

    /// <summary>
    /// Running coin total shown in coinText. Start seeds it from saved moon and tempo counts when
    /// the coin spinner flag is set, and it is written to "CoinCount" when the level ends.
    /// </summary>
    public int coinCount;

    public int coinHolder;

    /// <summary>
    /// adRevive is one of the two flags that let Respawn start RespawnCo.
    /// </summary>
    public bool respawnCoActive, adRevive;

    public Vector3 respawnPosition;

    public bool activateUnicorn;

    public bool activateMoon;

    public float UnicornCountDown;

    public float MoonCountDown;

    public GameObject onDeathScreen;

    /// <summary>
    /// Seconds left on the death screen before the level ends. onDeath resets it to 10, SkipButton
    /// takes 2 per press, and it feeds sliderCountdown.
    /// </summary>
    public float onDeathCountDown = 3f;

    public bool onDeathActive;

    public Text coinText;

    /// <summary>
    /// True while the death countdown runs or a revive plays; cleared at the end of RespawnCo.
    /// </summary>
    public bool deathing;

    /// <summary>
    /// Holds the last amount passed to AddCoins.
    /// </summary>
    public int coinsForObj;

    /// <summary>
    /// Objective flags; at the end of the level only the highest one that is set decides the orb
    /// rating.
    /// </summary>
    public bool objOne;

    public bool objTwo;

    public bool objThree;

    public int  firstOrb;

    public int secondOrb;

    public int thirdOrb;

    public Slider slider;

    /// <summary>
    /// Coin counts carried from earlier levels, read in Start only when the coin spinner flag was
    /// saved.
    /// </summary>
    public int fromTheMooncoinCount;

    public int previousTempoCoinCount;

    public int activateCoinSpinnerBefore;

    public GameObject thePauseScreen;

    /// <summary>
    /// Step counter for Countdown, running from 4 down to 1.
    /// </summary>
    public float count;

    public Text Resumptiontext;

    public GameObject deathSplosion;

    public Animator deathAnim;

    /// <summary>
    /// Explosion length, 0.8 s from onDeath. When it reaches zero the explosion hides and the
    /// automatic respawn may fire.
    /// </summary>
    public float deathTimer;

    /// <summary>
    /// After RespawnCo the player carries the "GodMood" tag for cameFromRevivingTimer seconds (3),
    /// then goes back to "Player".
    /// </summary>
    public bool cameFromReviving;

    public float cameFromRevivingTimer;

    public Slider sliderCountdown;

    /// <summary>
    /// Starts at 2 in RespawnCo and falls each frame while Reviving. It is used directly as the
    /// shield animation speed, so one second in the speed is 1.0.
    /// </summary>
    public float respawnTiming;

    public Animator animShieldOfDeath;

    public float shieldOfDeathTiming;

    public Text TokenCounterText;

    /// <summary>
    /// Revives used, loaded from the "NoOfRevive" pref. A revive costs 20 + 20 * noOfRevive tokens,
    /// so 0 gives 20 and 2 gives 60.
    /// </summary>
    public int noOfRevive;

    public GameObject ShieldOfDeath;

    public GameObject ReviveWithAds;

    public bool Reviving;

    /// <summary>
    /// While true, Update loads "Success Game Over" on every frame.
    /// </summary>
    public bool sliderMax;

    /// <summary>
    /// Guard so only one RespawnCo runs; RespawnCo clears it when it finishes.
    /// </summary>
    public bool coIsRunning;

    public bool reviveAgainWithAds;

    public bool beSafeUnSub;

    public AudioSource coinSound, doubleCoinSound, deathSplosionSound, shieldOfDeathSound, countodowno, Muzik;

    /// <summary>
    /// Makes pauseWithBack act only once until ResumeGame clears it.
    /// </summary>
    public bool backOnce;

    public AudioSource backSound;

    public bool playingSoundOnce;

    /// <summary>
    /// Escape-key pause. It stops time, halves the music and locks the player. backOnce stops
    /// repeated presses from halving the volume again before ResumeGame doubles it back.
    /// </summary>
    public void pauseWithBack()
    {
        if (backOnce == false)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theLevel21Player.canMove = false;
        }
        backOnce = true;
    }

    /// <summary>
    /// Plays the back sound only on the first call; ResumeGame resets the flag.
    /// </summary>
    public void playSoundOnce()
    {
        if (playingSoundOnce == false)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }



    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time, because pausing leaves timeScale at 0 or near zero and Unity's
        // timeScale is global across scene loads.
        Time.timeScale = 1;


        Advertisement.Initialize("YOUR_GAME_ID");

        coinText.text = " " + coinCount;

        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        // When a previous level flagged the coin spinner, the total starts from the two saved
        // counts; for example 12 moon coins and 5 tempo coins give 17.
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

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }

        // The scene name selects the per-level orb key and is saved as "EndthLevel".
        string previousLevel21 = SceneManager.GetActiveScene().name;

        // The explosion follows the player each frame, so when it is enabled on death it appears
        // where the player was.
        deathSplosion.transform.position = theLevel21Player.transform.position;

        deathSplosion.transform.rotation = theLevel21Player.transform.rotation;

        deathSplosion.transform.localScale = new Vector3(3, 3, 3);

        if (onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }

        if (sliderMax == true)
        {
            SceneManager.LoadScene("Success Game Over");
        }

        // Death countdown, running from onDeath until a revive or a button clears onDeathActive.
        if (onDeathActive == true)
        {

            onDeathCountDown -= Time.deltaTime;

            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);

                // Automatic revive for an energy-flagged player who has used no revive yet.
                // Respawn still needs adRevive or shieldMode to actually bring the player back.
                if ((theLevel21Player.EnergyVinny == true) && (noOfRevive < 1))
                {
                    onDeathActive = false;
                    Respawn();
                }
            }

            // Countdown expired: save the results and leave the level.
            if (onDeathCountDown <= 0f)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", thetwo21ScoreManager.scoreCount);

                // Reset the carry-over values so the next level starts without this run's spinner
                // coins, tempo values or shield count.
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);

                PlayerPrefs.SetInt("MoonCoinCount", 0);

                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);

                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

                PlayerPrefs.SetInt("NumberthShield", 0);


                // objThree is checked first, so three orbs are awarded even when objOne and objTwo
                // are also set.
                if (objThree == true)
                {
                    thirdOrb = 3;

                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);

                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", previousLevel21);

                    // A three-orb result is written without comparing to the saved best, since
                    // nothing is higher.
                    if (previousLevel21 == "Level 21")
                    {
                        PlayerPrefs.SetInt("Level21OrbNumber", 3);
                    }
                    else if (previousLevel21 == "Level 24")
                    {
                        PlayerPrefs.SetInt("Level24OrbNumber", 3);
                    }
                    else if (previousLevel21 == "Level 31")
                    {
                        PlayerPrefs.SetInt("Level31OrbNumber", 3);
                    }
                    else if (previousLevel21 == "Level 34")
                    {
                        PlayerPrefs.SetInt("Level34OrbNumber", 3);
                    }
                    else if (previousLevel21 == "Level 37")
                    {
                        PlayerPrefs.SetInt("Level37OrbNumber", 3);
                    }


                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objTwo == true)
                {
                    secondOrb = 2;

                    PlayerPrefs.SetInt("OrbNumber", secondOrb);

                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", previousLevel21);

                    if (previousLevel21 == "Level 21")
                    {
                        // Two orbs are written only when the saved best is below 3, so a three-orb
                        // record stays. For example, a saved 1 becomes 2 and a saved 3 stays 3.
                        if (PlayerPrefs.GetInt("Level21OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level21OrbNumber", 2);
                        }
                    }
                    else if (previousLevel21 == "Level 24")
                    {
                        if (PlayerPrefs.GetInt("Level24OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level24OrbNumber", 2);
                        }
                    }
                    if (previousLevel21 == "Level 31")
                    {
                        if (PlayerPrefs.GetInt("Level31OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level31OrbNumber", 2);
                        }
                    }
                    if (previousLevel21 == "Level 34")
                    {
                        if (PlayerPrefs.GetInt("Level34OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level34OrbNumber", 2);
                        }
                    }
                    if (previousLevel21 == "Level 37")
                    {
                        if (PlayerPrefs.GetInt("Level37OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level37OrbNumber", 2);
                        }
                    }

                    SceneManager.LoadScene("Success Game Over");
                }
                else if (objOne == true)
                {
                    firstOrb = 1;

                    PlayerPrefs.SetInt("OrbNumber", firstOrb);

                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);

                    PlayerPrefs.SetString("EndthLevel", previousLevel21);

                    if (previousLevel21 == "Level 21")
                    {
                        // One orb is written only when the saved best is below 2, so an earlier
                        // two- or three-orb result is kept.
                        if (PlayerPrefs.GetInt("Level21OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level21OrbNumber", 1);
                        }
                    }
                    else if (previousLevel21 == "Level 24")
                    {
                        if (PlayerPrefs.GetInt("Level24OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level24OrbNumber", 1);
                        }
                    }
                    if (previousLevel21 == "Level 31")
                    {
                        if (PlayerPrefs.GetInt("Level31OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level31OrbNumber", 1);
                        }
                    }
                    if (previousLevel21 == "Level 34")
                    {
                        if (PlayerPrefs.GetInt("Level34OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level34OrbNumber", 1);
                        }
                    }
                    if (previousLevel21 == "Level 37")
                    {
                        if (PlayerPrefs.GetInt("Level37OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level37OrbNumber", 1);
                        }
                    }

                    SceneManager.LoadScene("Success Game Over");
                }
                else
                {
                    PlayerPrefs.SetString("EndthLevel", previousLevel21);

                    // Zero is written only when the saved value is below 1, which leaves any
                    // earned orbs unchanged.
                    if (previousLevel21 == "Level 21")
                    {
                        if (PlayerPrefs.GetInt("Level21OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level21OrbNumber", 0);
                        }
                    }
                    else if (previousLevel21 == "Level 24")
                    {
                        if (PlayerPrefs.GetInt("Level24OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level24OrbNumber", 0);
                        }
                    }
                    if (previousLevel21 == "Level 31")
                    {
                        if (PlayerPrefs.GetInt("Level31OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level31OrbNumber", 0);
                        }
                    }
                    if (previousLevel21 == "Level 34")
                    {
                        if (PlayerPrefs.GetInt("Level34OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level34OrbNumber", 0);
                        }
                    }
                    if (previousLevel21 == "Level 37")
                    {
                        if (PlayerPrefs.GetInt("Level37OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level37OrbNumber", 0);
                        }
                    }

                    PlayerPrefs.SetInt("OrbNumber", 0);

                    SceneManager.LoadScene("Game Over");
                }
            }
        }

        // During a revive the shield animation slows as respawnTiming falls.
        if (Reviving == true)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // Post-revive grace tag; the pickups shown accept "GodMood" as well as "Player".
        if (cameFromReviving == true)
        {
            theLevel21Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0)
            {
                theLevel21Player.tag = "Player";
            }
        }
    }


    /// <summary>
    /// Death handler. It offers the ad revive only when a rewarded video is ready and no revive has
    /// been used. It hides the death screen when the automatic energy revive will fire. It starts
    /// the 0.8 s explosion and the 10 s countdown. With noOfRevive = 1 the label reads "Revive 40".
    /// </summary>
    public void onDeath()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        if (theLevel21Player.EnergyVinny == true)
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

        TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);

        deathTimer = 0.8f;

        deathSplosion.SetActive(true);

        deathSplosionSound.Play();

        // The player is hidden here and shown again only by RespawnCo.
        theLevel21Player.gameObject.SetActive(false);

        onDeathCountDown = 10f;

        onDeathActive = true;
    }

    /// <summary>
    /// Hides the death screen, then starts RespawnCo only if adRevive or shieldMode is set.
    /// Otherwise the player stays inactive and coIsRunning stays true, so later calls return early.
    /// </summary>
    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        if (coIsRunning == true)
        {
            return;
        }

        coIsRunning = true;

        if (adRevive == true || theLevel21Player.shieldMode == true)
        {
            StartCoroutine("RespawnCo");
        }
        else
        {
            theLevel21Player.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Stops the music and shows a rewarded video; HandleShowResult handles the outcome.
    /// </summary>
    public void reviveWithAds()
    {
        Muzik.Stop();

        ShowOptions options = new ShowOptions();

        options.resultCallback = new System.Action<ShowResult>(HandleShowResult);

        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// Only a finished ad revives the player. A skipped or failed ad restores the music and removes
    /// the ad button.
    /// </summary>
    void HandleShowResult(ShowResult saigo)
    {
        if (saigo == ShowResult.Finished)
        {
            Muzik.Play();

            reviveAgainWithAds = true;

            deathSplosion.SetActive(false);

            // Clearing onDeathActive before Respawn keeps Update from ending the level during the
            // revive.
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
    /// Each press takes 2 s off the countdown; from 10, five presses reach 0.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown -= 2f;
    }

    /// <summary>
    /// Revives the player. It raises the stored revive count first, so the next revive costs 20
    /// tokens more. It then places the player at x = 0, 3 units above the height where they died.
    /// The player is frozen with zero gravity under the shield for waitToRespawn seconds before
    /// gravity is set to 0.3 and control returns.
    /// </summary>
    public IEnumerator RespawnCo()
    {

        respawnTiming = 2f;

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;

        deathing = true;

        // Uses up the shield that may have allowed this revive.
        theLevel21Player.shieldMode = false;

        respawnPosition = new Vector3(0f, theLevel21Player.transform.position.y + 3, 0f);

        // Deactivating the player before moving and reactivating them re-enters them at the new
        // position.
        theLevel21Player.gameObject.SetActive(false);

        theLevel21Player.canMove = false;

        theLevel21Player.GetComponent<Rigidbody2D>().gravityScale = 0;

        onDeathScreen.SetActive(false);

        ShieldOfDeath.SetActive(true);

        shieldOfDeathSound.Play();

        theLevel21Player.transform.position = respawnPosition;

        theLevel21Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);

        theLevel21Player.canMove = true;

        theLevel21Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;

        ShieldOfDeath.SetActive(false);

        cameFromReviving = true;

        cameFromRevivingTimer = 3f;

        Reviving = false;

        deathing = false;

        coIsRunning = false;
    }

    /// <summary>
    /// Plays the single-coin sound for a value of 1 and the double sound for any other value, then
    /// adds to the total and refreshes the label.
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

    /// <summary>
    /// Undoes pauseWithBack by doubling the volume back and clearing the once-flags. It leaves time
    /// almost stopped so Countdown can show 3-2-1 before play resumes.
    /// </summary>
    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();

    }

    /// <summary>
    /// Counts 4 down to 1 and shows "3", "2", "1", then "FLY". Each WaitForSeconds(0.000001) runs
    /// in scaled time at timeScale 0.000001, so each step lasts about one real second. Time and
    /// movement come back only after the loop.
    /// </summary>
    private IEnumerator Countdown(int seconds)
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
        theLevel21Player.canMove = true;

    }

    /// <summary>
    /// Confirmed exit to the map: saves coins and the level name with zero orbs, then loads "Game
    /// Over".
    /// </summary>
    public void AYSYes()
    {
        string previousLevel21 = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", previousLevel21);

        PlayerPrefs.SetInt("CoinCount", coinCount);

        PlayerPrefs.SetInt("OrbNumber", 0);

        SceneManager.LoadScene("Game Over");
    }

    /// <summary>
    /// Clears onDeathActive so the countdown cannot end the level before the Store scene loads.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
