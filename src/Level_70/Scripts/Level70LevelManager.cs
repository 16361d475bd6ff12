/*
 * Runs the level's session state: the coin total, pausing and the resume countdown, the switch to
 * boss music, and the death, revive and game-over flow. On death, onDeath starts a 10-second
 * countdown. A free revive, a token revive through Level70PauseMenu, or a finished rewarded ad
 * leads to Respawn and RespawnCo. Otherwise, the end of the countdown saves coins, score and orb
 * progress to PlayerPrefs and loads a result scene. After a revive, the player is tagged "GodMood"
 * for 3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level70LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level70PlayerController theLevel70Player;
    public Level70PowerUpManager theLevel70PowerUpManager;
    public seventyPlatformGen theseventyPlatformGen;
    public seventyScoreManager theseventyScoreManager;

    public GameObject theMainPlayer;

    public int coinCount;
    public int coinHolder; //save previous count

    public bool respawnCoActive;
    public bool adRevive;
    public bool Reviving;
    public Vector3 respawnPosition;

    public bool activateUnicorn;
    public bool activateMoon;
    public float UnicornCountDown;
    public float MoonCountDown;

// ods and revive
    public GameObject onDeathScreen;
    public bool onDeathActive;
    public float onDeathCountDown = 3;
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

    // pausemenu
    public GameObject thePauseScreen;
    public float count;
    public Text Resumptiontext;

    public GameObject theBossV1;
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
    public bool sliderMax;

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
    public AudioSource bossMuzik;

    public bool backOnce;
    public bool bossOnce;


/// <summary>
/// Guarded by backOnce, so repeated Escape presses pause once and halve the volume only once.
/// ResumeGame clears the guard and doubles the volume back, for example 0.8 to 0.4 and back to 0.8.
/// </summary>
public void pauseWithBack(){
        if(!backOnce){
            Time.timeScale = 0;
            countodowno.Stop(); //back might be fast

            playSoundOnce();
            // When bossAppearTiming is at or below zero, boss music is the playing track (see
            // bossMusicChange), so that is the one lowered.
            if(theseventyPlatformGen.bossAppearTiming <= 0){
                bossMuzik.volume /=2;
            } else {
                Muzik.volume /=2;
            }
            thePauseScreen.SetActive(true);
            theLevel70Player.canMove = false;
        }
        backOnce =true;
    }

    /// <summary>
    /// backSound plays once per pause; ResumeGame clears playingSoundOnce.
    /// </summary>
    public void playSoundOnce() {
        if (!playingSoundOnce ){
            backSound.Play();
        }

        playingSoundOnce = true;
    }

    /// <summary>
    /// Called every frame once the boss timer reaches zero; bossOnce makes the track switch happen
    /// a single time.
    /// </summary>
    public void bossMusicChange(){
        if(!bossOnce){
            bossMuzik.Play();
            Muzik.Stop();
        }
        bossOnce = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Time scale is global and persists across scene loads, so this undoes any pause or
        // countdown left over from the previous scene.
        Time.timeScale = 1;
        Advertisement.Initialize("YOUR_GAME_ID");

        coinText.text = " "+coinCount;
   
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        // When a coin spinner was active earlier, the run continues with carried-over coins:
        // MoonCoinCount plus Level3TempoCoinCount. For example, 12 + 30 starts the count at 42.
        if (activateCoinSpinnerBefore >= 1){
            fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");

            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " "+coinCount;
        }
    }

    // Update is called once per frame
    void Update()
{
    if(theseventyPlatformGen.bossAppearTiming <= 0){
            bossMusicChange();
        }

    if(Input.GetKeyDown(KeyCode.Escape)){
            pauseWithBack();
        }

        string ActiveScene;        
        ActiveScene = SceneManager.GetActiveScene().name;
        //death explode

        deathSplosion.transform.position = theLevel70Player.transform.position;
        // The explosion follows the player every frame and is hidden whenever no death is in
        // progress.
        deathSplosion.transform.rotation = theLevel70Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3 (3, 3, 3);

        if(!onDeathActive){
            deathSplosion.SetActive(false);
        }

        // While sliderMax is true, the success scene is loaded straight away.
        if(sliderMax){
            SceneManager.LoadScene("Success Game Over");
        }

        if(onDeathActive){
            onDeathCountDown -=Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            deathing = true;

            // deathTimer, set to 0.8 s in onDeath, is how long the explosion shows. Once it runs
            // out, a player with EnergyVinny who has not yet revived is revived at no cost,
            // without the death screen.
            if (deathTimer >= 0){
                deathTimer -= Time.deltaTime;
            }
            if (deathTimer<= 0){
                deathSplosion.SetActive(false);

                if(theLevel70Player.EnergyVinny && noOfRevive <1 ){
                    onDeathActive = false;
                    Respawn();
                }
            }
            // When the 10-second death countdown runs out, the run is saved: coins and score are
            // stored, and the carry-over and shield keys are cleared.
            if (onDeathCountDown <= 0){
            PlayerPrefs.SetInt("CoinCount", coinCount);
            PlayerPrefs.SetFloat("SGGOScoreCount", theseventyScoreManager.scoreCount);
            PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
            PlayerPrefs.SetInt("MoonCoinCount", 0);
            PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
            PlayerPrefs.SetInt("Level3TempoScoreCount", 0);
            PlayerPrefs.SetInt("NumberthShield", 0);

                // With objThree, the run ends on the success scene with an orb count of 3 recorded
                // for this level. Otherwise the level's orb count is reset to 0 unless it was
                // already 3, and Game Over loads.
                if (objThree){
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", ActiveScene);
                    if (ActiveScene == "Level 70"){
                        PlayerPrefs.SetInt("Level70OrbNumber", 3);

                    } else if(ActiveScene == "Level 80"){
                        PlayerPrefs.SetInt("Level80OrbNumber", 3);
                    }
                    SceneManager.LoadScene("Success Game Over");
                } else {
                    PlayerPrefs.SetString("EndthLevel", ActiveScene);
                    if (ActiveScene == "Level 70"){
                        if (PlayerPrefs.GetInt("Level70OrbNumber") < 3){
                          PlayerPrefs.SetInt("Level70OrbNumber", 0);  
                        }
                    } else if(ActiveScene == "Level 80"){
                        if (PlayerPrefs.GetInt("Level80OrbNumber") < 3){
                            PlayerPrefs.SetInt("Level80OrbNumber", 0);
                        }
                    }

            PlayerPrefs.SetInt("OrbNumber", 0);
            SceneManager.LoadScene("Game Over");
                }
            }
        }


        // During a revive, the shield animation slows as respawnTiming drops: speed 2 at the
        // start, 1 after one second, and 0 after two.
        if (Reviving){
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        // The player carries the "GodMood" tag for cameFromRevivingTimer seconds (3 from
        // RespawnCo). Afterwards the tag becomes "Player" with no shield, or "BlueShieldMode" with
        // the normal shield. It stays "GodMood" if only the golden shield is active.
        if(cameFromReviving){
            theLevel70Player.tag = "GodMood";

            if(cameFromRevivingTimer >= 0){
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if(cameFromRevivingTimer <= 0){
                if(!theLevel70PowerUpManager.goldenShieldPowerActive && !theLevel70PowerUpManager.shieldPowerActive){
                    theLevel70Player.tag = "Player";
                }

                if(theLevel70PowerUpManager.shieldPowerActive){
                    theLevel70Player.tag = "BlueShieldMode";

                }
                cameFromReviving = false;
            }
        }
    }

    /// <summary>
    /// The revive price shown grows with revives already used: 20 tokens for none, 40 after one, 60
    /// after two, matching the check in Level70PauseMenu.TokenRevive. The ad revive is offered only
    /// while an ad is ready and no revive has been used.
    /// </summary>
    public void onDeath(){
        if(Advertisement.IsReady("rewardedVideo")){
            ReviveWithAds.SetActive(true);
        }

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // The death screen stays hidden only in the free EnergyVinny revive case, which Update
        // handles after the explosion.
        if (theLevel70Player.EnergyVinny){
            if (noOfRevive < 1){
                    onDeathScreen.SetActive(false);
                } else {
                onDeathScreen.SetActive(true);
                }
        } else {
            onDeathScreen.SetActive(true);
        }

        if (noOfRevive >= 1){
            ReviveWithAds.SetActive(false);
        }
        TokenCounterText.text = "Revive "+(20+(20*noOfRevive));

        deathTimer = 0.8f;
        deathSplosion.SetActive(true);

        deathSplosionSound.Play();
        theLevel70Player.gameObject.SetActive(false);
        theBossV1.SetActive(false);
        onDeathCountDown = 10;        
        onDeathActive = true;
    }

    /// <summary>
    /// coIsRunning stops a second call from starting another RespawnCo while one is running. Only
    /// adRevive or shieldMode lead to the coroutine; otherwise the player is just deactivated.
    /// </summary>
    public void Respawn(){        //Basically a reset isDead
        onDeathScreen.SetActive(false);  

        if (coIsRunning){
            //do nothing;
        } else {
            coIsRunning = true;
            if(adRevive || theLevel70Player.shieldMode){
                StartCoroutine("RespawnCo");
            } else {
                theLevel70Player.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Music stops for the ad, and HandleShowResult restores whichever track matches the boss
    /// state.
    /// </summary>
    public void reviveWithAds(){
        bossMuzik.Stop();
        Muzik.Stop();
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult (ShowResult result){
        // Only a finished ad revives the player: it clears the death state so Update stops the
        // countdown, then calls Respawn. A skipped or failed ad just hides the ad button.
        if (result == ShowResult.Finished){
            if(theseventyPlatformGen.bossAppearTiming <= 0){
                bossMuzik.Play();
            Muzik.Stop();
            } else {
            bossMuzik.Stop();
            Muzik.Play();
            }
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0;
            Respawn();
            
        } else {
            if(theseventyPlatformGen.bossAppearTiming <= 0){
                bossMuzik.Play();
            Muzik.Stop();
            } else {
            bossMuzik.Stop();
            Muzik.Play();
            }
            ReviveWithAds.SetActive(false);
        }
    }

        public void SkipButton(){
            // Each press shortens the remaining death countdown by 2 seconds, for example from 10
            // to 8.
            onDeathCountDown -= 2;
        }

    public IEnumerator RespawnCo(){
        respawnTiming = 2f;

        // The revive count is kept in PlayerPrefs, so it raises the next revive price and rules
        // out the free EnergyVinny revive from then on.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive ++;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);

        Reviving = true;
        deathing = true;

        theLevel70Player.shieldMode = false;

        // The player reappears at x = 0, 3 units above where it died. Zero gravity and disabled
        // movement hold it in place for waitToRespawn seconds, then it falls with gravity 0.3.
        respawnPosition = new Vector3(0, theLevel70Player.transform.position.y + 3f, 0);
        theLevel70Player.gameObject.SetActive(false);
        theLevel70Player.canMove = false;
        theLevel70Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        theBossV1.SetActive(false);
        onDeathScreen.SetActive(false);

        ShieldOfDeath.SetActive(true);

        shieldOfDeathSound.Play();

        theLevel70Player.transform.position = respawnPosition;
        theLevel70Player.gameObject.SetActive(true);
        
        yield return new WaitForSeconds (waitToRespawn);
        theLevel70Player.canMove = true;
        theLevel70Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        ShieldOfDeath.SetActive(false);

        // The boss comes back if either phase flag is set.
        if(theseventyPlatformGen.BossV1mode){
        theBossV1.SetActive(true);
        } else if(theseventyPlatformGen.BossV2mode){
            theBossV1.SetActive(true);
        }

        // Starts the post-revive grace period that Update counts down.
        cameFromReviving = true;
        cameFromRevivingTimer = 3;
        Reviving = false;
        deathing = false;
        coIsRunning = false;
    }

    /// <summary>
    /// A single coin plays the normal sound, and any other amount plays the double sound.
    /// coinsForObj keeps the last amount added.
    /// </summary>
    public void AddCoins(int coinsToAdd){
        if (coinsToAdd == 1){
            coinSound.Play();
        }else{
            doubleCoinSound.Play();
        }
        coinsForObj = coinsToAdd;

        coinCount += coinsToAdd;
        coinText.text = " "+coinCount;
    }

    public void ResumeGame() {
        thePauseScreen.SetActive(false);
        // A near-zero time scale keeps the game almost frozen during the countdown. A scale of
        // exactly 0 would stop the scaled-time WaitForSeconds in Countdown from ever finishing.
        Time.timeScale = 0.000001f;
        if(theseventyPlatformGen.bossAppearTiming <= 0){
                bossMuzik.volume *=2;
            } else{
            Muzik.volume *= 2;
            }
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play(); //resume might be too fast

    }

    /// <summary>
    /// Example: at a time scale of 0.000001, each WaitForSeconds(0.000001f) lasts about one real
    /// second. So "3", "2", "1" and "GLIDE" each show for about a second before time scale returns
    /// to 1 and movement resumes.
    /// </summary>
    IEnumerator Countdown (int seconds) {
        count = seconds;

        while (count > 0) {
            Resumptiontext.gameObject.SetActive(true);
            if(count == 4){
                Resumptiontext.text = "3";
            } else if(count == 3){
                Resumptiontext.text = "2";
            } else if(count == 2){
                Resumptiontext.text = "1";
            } else if (count == 1){
                Resumptiontext.text = "GLIDE";
                countodowno.Stop();
            }
            yield return new WaitForSeconds(0.000001f);
            count--;
        }

        Time.timeScale = 1;
        Resumptiontext.gameObject.SetActive(false);
        theLevel70Player.canMove = true;
    }

    public void AYSYes(){
        string ActiveScene = SceneManager.GetActiveScene().name;
        // Leaving mid-run records the level, keeps the coins, and sets the orb count to 0 before
        // Game Over.
        PlayerPrefs.SetString("EndthLevel", ActiveScene);

            PlayerPrefs.SetInt("CoinCount", coinCount);
            PlayerPrefs.SetInt("OrbNumber", 0);
            SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens(){
        // Clearing onDeathActive stops the death countdown in Update before the store scene loads.
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }
}
