/*
 * Runs a level's coin count, pause and resume, and the death-and-revive cycle. onDeath hides the
 * player and starts a ten-second countdown that Update drives. Respawn is reached automatically on
 * the first death when EnergyVinny is set, after a finished rewarded ad, or through a token
 * payment in the pause menu, and it runs RespawnCo only when adRevive or the player's shieldMode
 * is set. If the countdown ends, Update writes results to PlayerPrefs and loads a result scene.
 * Pausing halves the music volume and resuming doubles it back, so the two must stay paired.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement; //Scenes

public class Level40LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level40PlayerController theLevel40Player;
    public Level40PowerUpManager theLevel40PowerUpManager;
    public fourtyPlatformGen  thefourtyPlatformGen;

    public fourtyScoreManager thefourtyScoreManager;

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

    public float onDeathCountDown = 3f;

    public Text coinText;

    public bool deathing;

    //--------Orb--------------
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
    public GameObject theBossV2;

    //---------------Respawn Animations Stuffs-----------------------------

    public GameObject deathSplosion;
    public Animator deathAnim;
    public float deathTimer;

    public bool cameFromReviving;

    public float cameFromRevivingTimer;

    public Slider sliderCountdown;

    public float respawnTiming;
    public Animator animShieldOfDeath;
    public float shieldOfDeathTiming;

    //-------------------Token Counter Text----------------------------
    public Text TokenCounterText;
    //----------------------The Ad For Revive --------------------------

    public int noOfRevive;

    public GameObject ShieldOfDeath;
    public GameObject ReviveWithAds;

    public bool sliderMax;


    public bool coIsRunning;

    public bool reviveAgainWithAds;

    public bool beSafeUnSub;

    //-------------------------Sounds-------------------------------
    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;
    public AudioSource bossMuzik;

    public bool backOnce;
    public bool bossOnce;

    //---------------------Back Button Stuff ------------------------

    public void pauseWithBack()
    {
        // backOnce stops repeated Escape presses from halving the volume again; ResumeGame clears
        // it.
        if (!backOnce)
        {
            Time.timeScale = 0f;
            countodowno.Stop();
            playSoundOnce();

            // bossAppearTiming at or below zero means the boss track is playing, so that track is
            // halved; the same test picks the track throughout this class.
            if (thefourtyPlatformGen.bossAppearTiming <= 0f)
            {
                bossMuzik.volume = bossMuzik.volume / 2f;
            }
            else
            {
                Muzik.volume = Muzik.volume / 2f;
            }

            thePauseScreen.SetActive(true);
            theLevel40Player.canMove = false;
        }
        backOnce = true;
    }

    //Run once
    public void playSoundOnce()
    {
        // Plays the back sound at most once per pause; ResumeGame resets playingSoundOnce.
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    //Run once
    public void bossMusicChange()
    {
        // Called every frame once the boss phase starts; bossOnce makes the switch from level
        // music to boss music happen only once.
        if (!bossOnce)
        {
            bossMuzik.Play();
            Muzik.Stop();
        }
        bossOnce = true;
    }


    // Start is called before the first frame update
    void Start()
    {
        // Time scale is global and survives scene loads, so a pause left at zero would otherwise
        // carry into this level.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        // A value of 1 or more restores coins carried from earlier play, for example MoonCoinCount
        // 12 and Level3TempoCoinCount 5 start the level at 17; otherwise coinCount keeps its
        // Inspector value.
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
        if(thefourtyPlatformGen.bossAppearTiming <= 0f)
        {
            bossMusicChange();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pauseWithBack();
        }
        string TheNameOfScene = SceneManager.GetActiveScene().name;

        // The explosion tracks the player every frame, so it appears where the player died when
        // onDeath activates it.
        deathSplosion.transform.position = theLevel40Player.transform.position;
        deathSplosion.transform.rotation = theLevel40Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        if (!onDeathActive)
        {
            deathSplosion.SetActive(false);
        }

        // Once sliderMax is true, the success scene loads regardless of death state.
        if (sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }
        if (onDeathActive)
        {

            // Counts down from the 10 seconds set in onDeath; SkipButton removes 2 seconds per
            // press, so five presses end it.
            onDeathCountDown -= Time.deltaTime;

            sliderCountdown.value = onDeathCountDown;

            deathing = true;

            //DeathSplosion
            if(deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }

            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);
                // Automatic revive only for an EnergyVinny player with no revives used; clearing
                // onDeathActive first stops the countdown and keeps this branch from running again
                // next frame.
                if (theLevel40Player.EnergyVinny && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();
                }
            }
            

            

            // Countdown ran out: results are saved and the carry-over keys are zeroed before the
            // result scene loads.
            if (onDeathCountDown <= 0f)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);
                PlayerPrefs.SetFloat("VCGOScoreCount", thefourtyScoreManager.scoreCount);
                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
                PlayerPrefs.SetInt("NumberthShield", 0);



                // objThree leads to the success scene with orb number 3 and the slider value
                // stored; otherwise the level ends as Game Over.
                if (objThree)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", TheNameOfScene);
                    PlayerPrefs.SetInt("Level40OrbNumber", 3);
                    SceneManager.LoadScene("Success Game Over");
                }
                else
                {
                    PlayerPrefs.SetString("EndthLevel", TheNameOfScene);
                    // A Level40OrbNumber of 3 from an earlier run is kept; lower values are reset
                    // to 0.
                    if (PlayerPrefs.GetInt("Level40OrbNumber") < 3)
                    {
                        PlayerPrefs.SetInt("Level40OrbNumber", 0);
                    }
                    
                    PlayerPrefs.SetInt("OrbNumber", 0);

                    SceneManager.LoadScene("Game Over");
                }
            }

            

            
        }
        if (Reviving)
        {
            //shieldOfDeath Animation playing
            respawnTiming -= Time.deltaTime;
            // Animator speed follows respawnTiming, which RespawnCo starts at 2, so the shield
            // animation slows as the revive goes on.
            animShieldOfDeath.speed = respawnTiming;
        }
        // For the 3 seconds RespawnCo sets, the player is tagged GodMood. Afterwards the tag
        // becomes Player with no shield and BlueShieldMode with the normal shield, and stays
        // GodMood while only the golden shield is active.
        if (cameFromReviving)
        {
            theLevel40Player.tag = "GodMood";
            if(cameFromRevivingTimer >= 0f)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if(cameFromRevivingTimer <= 0)
            {
                if(!theLevel40PowerUpManager.goldenShieldPowerActive && !theLevel40PowerUpManager.shieldPowerActive)
                {
                    theLevel40Player.tag = "Player";
                }

                if (theLevel40PowerUpManager.shieldPowerActive)
                {
                    theLevel40Player.tag = "BlueShieldMode";
                }
                cameFromReviving = false;
            }
        }
    }

    public void onDeath()
    {

        // The ad button appears only if a rewarded video is ready, and is hidden again below once
        // any revive has been used.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            ReviveWithAds.SetActive(true);
        }

        // noOfRevive is stored in PlayerPrefs and raised by RespawnCo, so it sets both the
        // automatic-revive rule and the token price.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");

        // An EnergyVinny player with no revives yet skips the death screen, since Update calls
        // Respawn for that case once the explosion ends.
        if (theLevel40Player.EnergyVinny)
        {
            if(noOfRevive < 1)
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

        // The price grows by 20 per revive: 20 with none used, 40 after one, 60 after two;
        // TokenRevive charges the same amount.
        TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive).ToString();

        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();


        // Both boss variants are hidden while the player is dead; RespawnCo brings back the one
        // the platform generator's mode names.
        theLevel40Player.gameObject.SetActive(false);
        theBossV1.SetActive(false);
        theBossV2.SetActive(false);


        onDeathCountDown = 10f;
        onDeathActive = true;
    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);

        // coIsRunning is set here and cleared only at the end of RespawnCo, so calls during a
        // running revive do nothing.
        if (coIsRunning)
        {
            //Do nothing

        }
        else
        {
            coIsRunning = true;

            // Without adRevive or shieldMode the player just stays inactive.
            if(adRevive || theLevel40Player.shieldMode)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel40Player.gameObject.SetActive(false);
            }

        }
    }

    public void reviveWithAds()
    {
        bossMuzik.Stop();
        Muzik.Stop();
        // The result arrives in HandleShowResult; both music tracks are stopped while the ad
        // plays.
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        // Every outcome restores the music for the current phase. Only Finished revives, with
        // onDeathActive cleared first so the countdown stops; Skipped or Failed hide the ad button
        // and leave the countdown running.
        if (result == ShowResult.Finished)
        {
            if (thefourtyPlatformGen.bossAppearTiming <= 0f)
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
        else if (result == ShowResult.Skipped)
        {
            if (thefourtyPlatformGen.bossAppearTiming <= 0f)
            {
                bossMuzik.Play();
                Muzik.Stop();
            }
            else
            {
                bossMuzik.Stop();
                Muzik.Play();
            }
            ReviveWithAds.SetActive(false);
        }
        else if (result == ShowResult.Failed)
        {
            if (thefourtyPlatformGen.bossAppearTiming <= 0f)
            {
                bossMuzik.Play();
                Muzik.Stop();
            }
            else
            {
                bossMuzik.Stop();
                Muzik.Play();
            }
            ReviveWithAds.SetActive(false);
        }

    }

    public void SkipButton()
    {
        onDeathCountDown -= 2f;
    }

    public IEnumerator RespawnCo()
    {
        //shieldOfDeath stuff
        respawnTiming = 2f;

        // Reads the stored count before incrementing, so it grows by exactly one per revive.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        //------------------

        Reviving = true;

        deathing = true;

        theLevel40Player.shieldMode = false;

        // The player reappears at x 0, three units above where it died, with gravity off until the
        // wait ends.
        respawnPosition = new Vector3(0, theLevel40Player.transform.position.y + 3f, 0);
        
        
        theLevel40Player.gameObject.SetActive(false);



        theLevel40Player.canMove = false;

        theLevel40Player.GetComponent<Rigidbody2D>().gravityScale = 0f;    //no gravity

        //deactivate theBossV1
        theBossV1.SetActive(false);
        theBossV2.SetActive(false);

        onDeathScreen.SetActive(false);

        //Energy Shield Reviving
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();

        theLevel40Player.transform.position = respawnPosition;
        theLevel40Player.gameObject.SetActive(true);

        // waitToRespawn is the shield window; control, gravity 0.3 and the boss come back only
        // after it.
        yield return new WaitForSeconds(waitToRespawn);



        theLevel40Player.canMove = true;
        theLevel40Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;

        ShieldOfDeath.SetActive(false);

        if (thefourtyPlatformGen.BossV1mode)
        {
            theBossV1.SetActive(true);
        }
        else if (thefourtyPlatformGen.BossV2mode)
        {
            theBossV2.SetActive(true);
        }
        


        cameFromReviving = true;
        cameFromRevivingTimer = 3f;

        Reviving = false;

        deathing = false;

        coIsRunning = false;

    }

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
        
        // coinsForObj keeps only the last amount added, not a total.
        coinsForObj = coinsToAdd;
        coinCount += coinsToAdd;
        coinText.text = " " + coinCount;
    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time stays almost frozen while the countdown runs; WaitForSeconds uses scaled time, so
        // each .000001 wait in Countdown lasts about one real second at this scale.
        Time.timeScale = .000001f;

        if (thefourtyPlatformGen.bossAppearTiming <= 0f)
        {
            bossMuzik.volume = bossMuzik.volume * 2f;
        }
        else
        {
            Muzik.volume = Muzik.volume * 2f;
        }

        backOnce = false;

        // Countdown(4) shows 3, 2, 1 and GLIDE, about a second each, then restores time scale 1
        // and player control.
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

            // count 4 maps to the text 3, so the displayed number trails count by one.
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

        Time.timeScale = 1f;

        Resumptiontext.gameObject.SetActive(false);

        theLevel40Player.canMove = true;
    }

    public void AYSYes()
    {
        // Quitting from the pause menu saves coins and ends the level as Game Over with no orb.
        string TheNameOfScene = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("EndthLevel", TheNameOfScene);
        PlayerPrefs.SetInt("CoinCount", coinCount);

        PlayerPrefs.SetInt("OrbNumber", 0);

        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens()
    {
        // Clearing onDeathActive stops the countdown from loading Game Over before the Store scene
        // takes over.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }

}
