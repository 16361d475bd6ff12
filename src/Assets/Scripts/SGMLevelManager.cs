using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing.Extension;

public class SGMLevelManager : MonoBehaviour {

    public float waitToRespawn;

    //Using the script on the player to disable the players movement through out the scripts.
    public SGMPlayerController theSGMPlayer;

    //Accessing the variable here in order to add to the score count.
    public SGMScoreManager theSGMScoreManager;

    //Accessing the variable here in order to add power ups on the machine.
    public SGMPowerUpManager theSGMPowerUpManager;
    
    //This is the actual gameObject "SGTPlayer" the "Player" located in the hierarky
    public GameObject theMainPlayer;

    //This holds how ever many coins collected through out the whole level
    public int coinCount;

    //This is to add additional coin count the value is added and stored in key "CoinCount"
    public int coinHolder;

    //This is used to countdown the max on death screen.
    public float onDeathCountDown = 3f;

    //This is used to close the coroutine.
    public bool respawnCoActive;

    //This is to turn this bool true when the ad started to play.
    public bool adRevive;

    //This is to turn this bool true when the ad started to play.
    public bool Reviving;

    //This is to set the respawn position after the player is dead and if the adRevive is true it will be used.
    public Vector3 respawnPosition;

    //This is to activate the magnetMode on the player script with the use of the power up hmm.
    public bool activateUnicorn;

    //This is to activate the magnetMode on the player script with the use of the power up hmm.
    public bool activateMoon;

    //This is to countdown the power ups.
    public float UnicornCountDown;

    //This is to countdown the power ups.
    public float MoonCountDown;

    //This is to set game object on death / fail screen active
    public GameObject onDeathScreen;

    //This is to set bool on death / fail screen active 
    public bool onDeathActive;

    //So there will be a set to show how ever many coins on scren
    public Text coinText;

    //Only to work and set game objects active in editor for easiness.
    public bool deathing;
    
    //CoinCount for objectives.
    public int coinsForObj;

    //To emit a loud object 1 achieved.
    public bool objOne;

    //To emit a loud object 2 achieved.
    public bool objTwo;

    //To emit a loud object 3 achieved.
    public bool objThree;

    //This lil bat turns true on success screen depending on the objective achieved.
    public int firstOrb;
    public int secondOrb;
    public int thirdOrb;

    //This is to transfer the value of the slider on success screen depending on the level.
    public Slider slider;

    //This is to verify the last coin checkpoint.
    public int fromTheMooncoinCount;

    //Coins count that the player had.
    public int previousTempoCoinCount;

    //This is to verify the last coin checkpoint for unicorn power up.
    public int fromTheUnicorncoinCount;

    //Setting the power up of coin spinner if activated in shop.
    public int activateCoinSpinnerBefore;

    //Setting the power up of unicorn coins if activated in shop.
    public int activateUnicornCoinsBefore;

    //This gameobject holds the panel on the pause screen.
    public GameObject thePauseScreen;

    //This calls the counter on resume game.
    public float count;

    //This canvas game object holds the resume text and will be toggled false and true through out the game.
    public Text Resumptiontext;

    //This holds three and sets all c games objects active.
    public GameObject deathSplosion;

    //The animation the plays the explosive death screen.
    public Animator deathAnim;

    //The timer is there to for the sake of the case that if the revive is active then the player will revive and destroy the gameobject.
    public float deathTimer;

    //This is to bring out the sinvincibility effect.
    public bool cameFromReviving;

    //This is the timer to false all the abilities of being invincible if the player has came from reviving from the regular revive and not death itself.
    public float cameFromRevivingTimer;

    //This is to turn the countdown time on the slider for 3 seconds just to wait as a player on onDeathScreen in order to decide to skip ads or watch.
    public Slider sliderCountdown;

    //This is to countdown a wait to bring out the shield of the player.
    public float respawnTiming;
    public Animator animShieldOfDeath;

    //This is to make the shield a longer animation in order to not speed up the confusion of the time waited.
    public float shieldOfDeathTiming;

    //This is to set the text of how much tokens required for a player to revive.
    public Text TokenCounterText;

    //This is to count how many revive a player as in order to price incremet if revive.
    public int noOfRevive;

    //This is to add strength to the shield.
    public GameObject ShieldOfDeath;

    //This is to set the tapping for revive for player with ads.
    public GameObject ReviveWithAds;

    //This is to make sure that ther is no more than one instance of the corotine running.
    public bool coIsRunning;

    //This is to generate bool turning if the slider max occured in order to evoke the state machine in the next scene.
    public bool sliderMax;

    //This is to make sure that the player is safe able to revive.
    public bool reviveAgainWithAds;

    //This is to make sure that the player does not have no ads.
    public bool beSafeUnSub;

    //This is the few sounds seting for the sound effects.
    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;
    public AudioSource countodowno;
    public AudioSource backSound;
    public bool playingSoundOnce;
    public AudioSource Muzik;

    //This holds true if back being pressed on android otherwise false.
    public bool backOnce;

    //This gets the value of which level does the user selected before playing.
    public int levelChosen;

    //This is to get the string of which level is selected before playing.
    public string currentScene;


    public void pauseWithBack() {

        if (backOnce == false) {
            Time.timeScale = 0.0f;
            countodowno.Stop();
            playSoundOnce();
            Muzik.volume = Muzik.volume / 2;
            thePauseScreen.SetActive(true);
            theSGMPlayer.canMove = false;
        }
        backOnce = true;
    }

    public void playSoundOnce() {
        if (playingSoundOnce == false) {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    void Start () {
        Time.timeScale = 1.0f;
        Advertisement.Initialize("YOUR_GAME_ID");
        coinText.text = " " + coinCount;
        //These are the key strings to the power ups on the shop so if the user has bought these values are set different by adding the primary ones in the pregame levels.
        activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (activateCoinSpinnerBefore >= 1) {
             fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheMooncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        if (activateUnicornCoinsBefore >= 1) {
            fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
            previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");
            coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
            coinText.text = " " + coinCount;
        }
        //These are the key strings to getthe level read in string and in numbers.
        levelChosen = PlayerPrefs.GetInt("LevelSelector");
        currentScene = PlayerPrefs.GetString("SelectedLevel");
        PlayerPrefs.SetString("EndthLevel", currentScene);
	}

	void Update () {

        //This script is for pausing action when escape makes an action, this is for windows bro
        if (Input.GetKeyDown(KeyCode.Escape)) {
            pauseWithBack();
        }

        //This th deth splosion is tweeked in editor in order to look visually better because trying to change with
        //this variable from c# is hard some settings cannot be chenged in code, because that you have to go to editor.
        deathSplosion.transform.position = theSGMPlayer.transform.position;
        deathSplosion.transform.rotation = theSGMPlayer.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f);

        //This is for the if the bool is false so there will be no dupplicate animation
        if (!onDeathActive) {
            //This is for the if the bool is false so there will be no dupplicate animation
            deathSplosion.SetActive(false);
        }

        //If the objective jar is full the level switches the the success screen scene.
        if (sliderMax == true) {
            SceneManager.LoadScene("Success Game Over");
        }

        //This is in order to countdown every second the 3 sec (this is just set in editor as well) the count down reappears in
        //the update method because of this very reason can comfuse.
        if (onDeathActive == true) {
            onDeathCountDown -= Time.deltaTime;
            sliderCountdown.value = onDeathCountDown;
            //If the players energy vinny becomes active the player can do two loops and not be dead in this case
            //he will go back to the game and will be revived regularly.
            deathing = true;

            //The if stetement checks if the player actually is dead on te spot then the actual time count down for the timed animation
            if (deathTimer >= 0) {
                //This is the timer to count down time to destroy the gameobject deathsplosion.
                deathTimer -= Time.deltaTime;
            }

            //On the case of this if the timer reaches zero then the explotion animation has been played and it is to be false.
            if (deathTimer <= 0) {
                deathSplosion.SetActive(false);

                //This is the automatic revive
                if (theSGMPlayer.EnergyVinny == true && noOfRevive < 1) {
                    onDeathActive = false;
                    Respawn();
                }
            }

            //This checks if the countdown reaches zero then the actual orb checker will test the trial if the player was ok.
            if (onDeathCountDown <= 0) {
                //This is the game over checker will examine the objective orb flags.
                OrbChecker();
            }
        }

        //This is to change the timing of the revive animation.
        if (Reviving == true) {
            //This is the real time count down for the reviving animation.
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;
        }

        //This is to set the value of the reviving animation and countdown to 0 by always checking upon comming out
        //of the reviving animation looping state.
        if(cameFromReviving == true) {
            //This is the testing if the player is inside the reviving animation because, the real
            //reviving script will countdown also in settings class, so this to evoke gods mood.
            theSGMPlayer.tag = "GodMood";
            //This is a timer to check if the player came out of the animation and counts down.
            if (cameFromRevivingTimer >= 0) {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0) {
                //This is to make sure that the trigger garantee the player is out of animation and the player
                //is safe in case if he has the golden shield power on.
                if (theSGMPowerUpManager.goldenShieldPowerActive == false && theSGMPowerUpManager.shieldPowerActive == false) {
                //This is to make sure that the player had his god mode removed.
                theSGMPlayer.tag = "Player";
                }

                //This is to check if the evoked god mood power was something else like the sheild power.
                if (theSGMPowerUpManager.shieldPowerActive == true) {
                theSGMPlayer.tag = "BlueShieldMode";
                }

                //To make sure that the bool turns off because this was a trigger bool and it would stay always
                //this way that the player would be invincible.
                cameFromReviving = false;
            }
        }
    } // The reviving script is being played in update so it can have an real time updated timer in order to witness the counter
      // came from reviving and it would be compremisible if it were countdown durring the script showcase.

    public void onDeath() {
        //The if statement is inforcing the platform to look if the ad is ready for the player to revive.
        if (Advertisement.IsReady("rewardedVideo")) {
            ReviveWithAds.SetActive(true);
        }

        //This is the to test if the player had died before if so then it will not allow again to activate the onDeathScreen.
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        if (theSGMPlayer.EnergyVinny == true) {
            if (noOfRevive < 1) {
                onDeathScreen.SetActive(false);
            } else {
                onDeathScreen.SetActive(true);
            }
            } else {
                onDeathScreen.SetActive(true);
        }

        //This is to close any chance of showing up the ad button if the player has an ad free mode.
        if (noOfRevive >= 1) {
            ReviveWithAds.SetActive(false);
        }

        //This is the script that calculates how much to revive and sets a new value as well.
        TokenCounterText.text = "Revive " + (20 + 20 * noOfRevive);

        //With this time the game object destroys itself with just clicking on one wrong thing.
        deathTimer = 0.8f;

        //Sounds for the death splosion to be played.
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();

        //This is to also close the direct player for atleast 0.8 seconds.
        theSGMPlayer.gameObject.SetActive(false);

        //This is to verify upon respawning to respawn with out the the onDeath screen spawning upon returng to game screen.
        onDeathCountDown = 10;

        //Only to work in editor its to set it active by testing if the actual thing has died.
        onDeathActive = true;
    }

    //This is the respawn to set the game object sme as previous disabled things in order to avoid warning error within the game.
    public void Respawn() {
        onDeathScreen.SetActive(false);
        //the script beneath is to make sure that in that won squre of time nothing else has been triggered.
        if (coIsRunning == true) {

        } else {
            coIsRunning = true;
            //The if statement is to check if any ad has been played before in order for the player to not revive for free.
            //so just to make the player happy that he can play for free.
            if ((adRevive == true || theSGMPlayer.shieldMode == true)) {
                StartCoroutine("RespawnCo");
            } else {
                theSGMPlayer.gameObject.SetActive(false);
            }
        }
    }

    public void reviveWithAds() {
        //This is to pause the sound and turn it off in the case if the player will be playing the ad and coming back playing
        //will be connefured and confused hence the game will that he went through a whole round again. So to stop it has come back.
        Muzik.Stop();
        var options = new ShowOptions {resultCallback = HandleShowResult};
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result) {
        // HandleShowResult is to locate if the ad has been completed aka loyal to resources of the post article create gamw unity     
        if (result == ShowResult.Finished) {
            //This is to play the sound when done with the ad (we would not like to forget him) lol.
            Muzik.Play();
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false);
            onDeathActive = false;
            deathTimer = 0;
            Respawn();
        //This the case of an error or if the user did not complete the ad to deactivate the instance and not freeze the gameplay on this onDeathScreen.
        } else {
            //This is to play the sound when done with the ad (we would not like to forget him) lol. 
            Muzik.Play();
            ReviveWithAds.SetActive(false);
        }
    }

    //This is to skip this text for a player if the player has subscribed to no ads premium shop.
    public void SkipButton() {
        onDeathCountDown = onDeathCountDown - 2;
    }

    //The real revive.
    public IEnumerator RespawnCo() {
        //This is to set the time for the revive hence it actually accuretaly calculates the time
        //additions for the guard shield thingy bro.
        respawnTiming = 2f;
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        noOfRevive++;
        //Adding up to the player how many revives inorder to set the next revive prices.
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
         
        //This Bool is to delegate to the player that he is reviving hence the player
        //cannot spawn the dead score win nor lose screen and nor can the player makes any more action
        //it is only supposed to jump and move only
        Reviving = true;
        deathing = true;
        theSGMPlayer.shieldMode = false;

        //This will get the position of the respawn to be all the same bare in mind when changing these set the position will be moved.
        respawnPosition = new Vector3(0, theSGMPlayer.transform.position.y + 3, 0);
        theSGMPlayer.gameObject.SetActive(false);
        //To surely disable the player to move on revive maby sometimes it will game error if not done so.
        theSGMPlayer.canMove = false;
        //In order to avoid unvonvinents and so forth in the revive gravity is turned off.
        theSGMPlayer.GetComponent<Rigidbody2D>().gravityScale = 0;
        onDeathScreen.SetActive(false);
        //This sets the shield of player on.
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theSGMPlayer.transform.position = respawnPosition;

        //This is mainly only for editor purposes in order to avoif freeze down the line.
        theSGMPlayer.gameObject.SetActive(true);
        //To wait and then everything is set back as default since that the player has revived.
        yield return new WaitForSeconds(waitToRespawn);
        theSGMPlayer.canMove = true;
        theSGMPlayer.GetComponent<Rigidbody2D>().gravityScale = 0.3f;

        //This turns the shield off.
        ShieldOfDeath.SetActive(false);

        //This sets the attribute to the temporal case if the player was reviving and becomes invulnerable.
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;

        //This back to normanality aka bool on revive equals to false.
        Reviving = false;
        deathing = false;

        //This is making sure that the player cannot spawn to get in the revivecheck if it has already reviv.ed
        coIsRunning = false;
    }

    //This is the coins added on success or fail screen.
    public void AddCoins(int coinsToAdd) {
        //Sound for different coin values.
        if (coinsToAdd == 1) {
            coinSound.Play();
        } else {
            doubleCoinSound.Play();
        }
        
        //The obj is the coin value it only looks in the prefab but shows in the editor drop down 2 or 1 so it gets 
        //the value that for the secret area has been added on the gameobject ont he editor window
        coinsForObj = coinsToAdd;
        //This is the primitive counter for the coins for every value you get with 2 or 1 coins are counted as 1 or 0.5
        coinCount += coinsToAdd;
        coinText.text = " " + coinCount;

        //The slider of the level 64 the snow one, here it changes off since off another secret tomato the player will be
        //falling slide wise the whole time to the other side of the screen.
        if (currentScene == "Level 64") { 
            slider.value = 0;
        }
	}

    //resuming Stuff goes here.

    public void ResumeGame() {
        thePauseScreen.SetActive(false);
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2;
        backOnce = false;
        StartCoroutine(Countdown(4));
        playingSoundOnce = false;
        countodowno.Play();
    }

    IEnumerator Countdown(int seconds) {
        count = seconds;

        while (count > 0) {
            Resumptiontext.gameObject.SetActive(true);
            if (count == 4) { 
                Resumptiontext.text = "3";
            } else if (count == 3) {
                Resumptiontext.text = "2";
            } else if (count == 2) {
                Resumptiontext.text = "1";
            } else if (count == 1) {
                Resumptiontext.text = "GLIDE";
                countodowno.Stop();
            }
            yield return new WaitForSeconds(1f/(1000000));
                count--;
        }
        Time.timeScale = 1.0f;
        Resumptiontext.gameObject.SetActive(false);
        theSGMPlayer.canMove = true;
    }


    public void AYSYes() {
       //Setting of the players end score in the current level. and the coins they collected.
        PlayerPrefs.SetString("EndthLevel", currentScene);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0);
        SceneManager.LoadScene("Game Over");
    }

    public void YesMoreTokens() {
        onDeathActive = false;
        SceneManager.LoadScene("Store");
    }

    //This is to check if the player has fulfilled any objectives on the jar and set the game to next scene accordingly.
    public void OrbChecker() {
        //Setting of the players end score in the current level. and the coins they collected.
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetFloat("SGGOScoreCount", theSGMScoreManager.scoreCount);
        
        //Setting all power ups for tmporary power ups off.
        PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
        PlayerPrefs.SetInt("MoonCoinCount", 0);
        PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
        PlayerPrefs.SetInt("UnicornCoinCount", 0);
        PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
        PlayerPrefs.SetInt("Level3TempoScoreCount", 0);

        //This is to add to the player orb holding number in the prefs key called "OrbNumber" represents chosen
        //how many orbs the player chose in the level apon success screen on the jar.
        if (objThree) {
            thirdOrb = 3;
            PlayerPrefs.SetInt("OrbNumber", thirdOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);
            
            if (currentScene == "Level 61") {
                //This check if the player completed the star objective and sets value max3 for level 61 the key is "Level61OrbNumber".
                PlayerPrefs.SetInt("Level61OrbNumber", 3);

            } else if (currentScene == "Level 62") {
                //This check if the player completed the star objective and sets value max3 for level 62 the key is "Level62OrbNumber".
                PlayerPrefs.SetInt("Level62OrbNumber", 3);
            } else if (currentScene == "Level 63") {
                //This check if the player completed the star objective and sets value max3 for level 63 the key is "Level63OrbNumber".
                PlayerPrefs.SetInt("Level63OrbNumber", 3);
            } else if (currentScene == "Level 64") {
                //This check if the player completed the star objective and sets value max3 for level 64 the key is "Level64OrbNumber".
                PlayerPrefs.SetInt("Level64OrbNumber", 3);
            } else if (currentScene == "Level 65") {
                //This check if the player completed the star objective and sets value max3 for level 65 the key is "Level65OrbNumber".
                PlayerPrefs.SetInt("Level65OrbNumber", 3);
            } else if (currentScene == "Level 66") {
                //This check if the player completed the star objective and sets value max3 for level 66 the key is "Level66OrbNumber".
                PlayerPrefs.SetInt("Level66OrbNumber", 3);
            } else if (currentScene == "Level 67") {
                //This check if the player completed the star objective and sets value max3 for level 67 the key is "Level67OrbNumber".
                PlayerPrefs.SetInt("Level67OrbNumber", 3);
            } else if (currentScene == "Level 68") {
                //This check if the player completed the star objective and sets value max3 for level 68 the key is "Level68OrbNumber".
                PlayerPrefs.SetInt("Level68OrbNumber", 3);
            } else if (currentScene == "Level 69") {
                //This check if the player completed the star objective and sets value max3 for level 69 the key is "Level69OrbNumber".
                PlayerPrefs.SetInt("Level69OrbNumber", 3);
            } else if (currentScene == "Level 71") {
                //This check if the player completed the star objective and sets value max3 for level 71 the key is "Level71OrbNumber".
                PlayerPrefs.SetInt("Level71OrbNumber", 3);
            } else if (currentScene == "Level 72") {
                //This check if the player completed the star objective and sets value max3 for level 72 the key is "Level72OrbNumber".
                PlayerPrefs.SetInt("Level72OrbNumber", 3);
            } else if (currentScene == "Level 73") {
                //This check if the player completed the star objective and sets value max3 for level 73 the key is "Level73OrbNumber".
                PlayerPrefs.SetInt("Level73OrbNumber", 3);
            } else if (currentScene == "Level 74") {
                //This check if the player completed the star objective and sets value max3 for level 74 the key is "Level74OrbNumber".
                PlayerPrefs.SetInt("Level74OrbNumber", 3);
            } else if (currentScene == "Level 75") {
                //This check if the player completed the star objective and sets value max3 for level 75 the key is "Level75OrbNumber".
                PlayerPrefs.SetInt("Level75OrbNumber", 3);
            } else if (currentScene == "Level 76") {
                //This check if the player completed the star objective and sets value max3 for level 76 the key is "Level76OrbNumber".
                PlayerPrefs.SetInt("Level76OrbNumber", 3);
            } else if (currentScene == "Level 77") {
                //This check if the player completed the star objective and sets value max3 for level 77 the key is "Level77OrbNumber".
                PlayerPrefs.SetInt("Level77OrbNumber", 3);
            } else if (currentScene == "Level 78") {
                //This check if the player completed the star objective and sets value max3 for level 78 the key is "Level78OrbNumber".
                PlayerPrefs.SetInt("Level78OrbNumber", 3);
            } else if (currentScene == "Level 79") {
                //This check if the player completed the star objective and sets value max3 for level 79 the key is "Level79OrbNumber".
                PlayerPrefs.SetInt("Level79OrbNumber", 3);
            }

            SceneManager.LoadScene("Success Game Over");
        } else if (objTwo) {
            secondOrb = 2;
            PlayerPrefs.SetInt("OrbNumber", secondOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);
            
            if (currentScene == "Level 61") {
                //This check if the player completed the star objective and sets value max 2 for level 61 if not already 3 that is the key is "Level61OrbNumber". 
                if (PlayerPrefs.GetInt("Level61OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level61OrbNumber", 2);
                }
                
            } else if (currentScene == "Level 62") {
                //This check if the player completed the star objective and sets value max 2 for level 62 if not already 3 that is the key is "Level62OrbNumber". 
                if (PlayerPrefs.GetInt("Level62OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level62OrbNumber", 2);
                }
            } else if (currentScene == "Level 63") {
                //This check if the player completed the star objective and sets value max 2 for level 63 if not already 3 that is the key is "Level63OrbNumber". 
                if (PlayerPrefs.GetInt("Level63OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level63OrbNumber", 2);
                }
            } else if (currentScene == "Level 64") {
                //This check if the player completed the star objective and sets value max 2 for level 64 if not already 3 that is the key is "Level64OrbNumber". 
                if (PlayerPrefs.GetInt("Level64OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level64OrbNumber", 2);
                }
            } else if (currentScene == "Level 65") {
                //This check if the player completed the star objective and sets value max 2 for level 65 if not already 3 that is the key is "Level65OrbNumber". 
                if (PlayerPrefs.GetInt("Level65OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level65OrbNumber", 2);
                }
            } else if (currentScene == "Level 66") {
                //This check if the player completed the star objective and sets value max 2 for level 66 if not already 3 that is the key is "Level66OrbNumber". 
                if (PlayerPrefs.GetInt("Level66OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level66OrbNumber", 2);
                }
            } else if (currentScene == "Level 67") {
                //This check if the player completed the star objective and sets value max 2 for level 67 if not already 3 that is the key is "Level67OrbNumber". 
                if (PlayerPrefs.GetInt("Level67OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level67OrbNumber", 2);
                }
            } else if (currentScene == "Level 68") {
                //This check if the player completed the star objective and sets value max 2 for level 68 if not already 3 that is the key is "Level68OrbNumber". 
                if (PlayerPrefs.GetInt("Level68OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level68OrbNumber", 2);
                }
            } else if (currentScene == "Level 69") {
                //This check if the player completed the star objective and sets value max 2 for level 69 if not already 3 that is the key is "Level69OrbNumber". 
                if (PlayerPrefs.GetInt("Level69OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level69OrbNumber", 2);
                }
            } else if (currentScene == "Level 71") {
                //This check if the player completed the star objective and sets value max 2 for level 71 if not already 3 that is the key is "Level71OrbNumber".
                if (PlayerPrefs.GetInt("Level71OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level71OrbNumber", 2);
                }
            } else if (currentScene == "Level 72") {
                //This check if the player completed the star objective and sets value max 2 for level 72 if not already 3 that is the key is "Level72OrbNumber".
                if (PlayerPrefs.GetInt("Level72OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level72OrbNumber", 2);
                }
            } else if (currentScene == "Level 73") {
                //This check if the player completed the star objective and sets value max 2 for level 73 if not already 3 that is the key is "Level73OrbNumber".
                if (PlayerPrefs.GetInt("Level73OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level73OrbNumber", 2);
                }
            } else if (currentScene == "Level 74") {
                //This check if the player completed the star objective and sets value max 2 for level 74 if not already 3 that is the key is "Level74OrbNumber".
                if (PlayerPrefs.GetInt("Level74OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level74OrbNumber", 2);
                }
            } else if (currentScene == "Level 75") {
                //This check if the player completed the star objective and sets value max 2 for level 75 if not already 3 that is the key is "Level75OrbNumber".
                if (PlayerPrefs.GetInt("Level75OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level75OrbNumber", 2);
                }
            } else if (currentScene == "Level 76") {
                //This check if the player completed the star objective and sets value max 2 for level 76 if not already 3 that is the key is "Level76OrbNumber".
                if (PlayerPrefs.GetInt("Level76OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level76OrbNumber", 2);
                }
            } else if (currentScene == "Level 77") {
                //This check if the player completed the star objective and sets value max 2 for level 77 if not already 3 that is the key is "Level77OrbNumber".
                if (PlayerPrefs.GetInt("Level77OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level77OrbNumber", 2);
                }
            } else if (currentScene == "Level 78") {
                //This check if the player completed the star objective and sets value max 2 for level 78 if not already 3 that is the key is "Level78OrbNumber".
                if (PlayerPrefs.GetInt("Level78OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level78OrbNumber", 2);
                }
            } else if (currentScene == "Level 79") {
                //This check if the player completed the star objective and sets value max 2 for level 79 if not already 3 that is the key is "Level79OrbNumber".
                if (PlayerPrefs.GetInt("Level79OrbNumber") < 3) {
                    PlayerPrefs.SetInt("Level79OrbNumber", 2);
                }
            }

            SceneManager.LoadScene("Success Game Over");
        } else if (objOne) {
            firstOrb = 1;
            PlayerPrefs.SetInt("OrbNumber", firstOrb);
            PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
            PlayerPrefs.SetString("EndthLevel", currentScene);
            
                if (currentScene == "Level 61") {
                //This check if the player completed the star objective and sets value max 1 for level 61 ifnot already 2nor 3 that is the key is "Level61OrbNumber".
                if (PlayerPrefs.GetInt("Level61OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level61OrbNumber", 1);
                }
                
            } else if (currentScene == "Level 62") {
                //This check if the player completed the star objective and sets value max 1 for level 62 ifnot already 2nor 3 that is the key is "Level62OrbNumber".
                if (PlayerPrefs.GetInt("Level62OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level62OrbNumber", 1);
                }
            } else if (currentScene == "Level 63") {
                //This check if the player completed the star objective and sets value max 1 for level 63 ifnot already 2nor 3 that is the key is "Level63OrbNumber".
                if (PlayerPrefs.GetInt("Level63OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level63OrbNumber", 1);
                }
            } else if (currentScene == "Level 64") {
                //This check if the player completed the star objective and sets value max 1 for level 64 ifnot already 2nor 3 that is the key is "Level64OrbNumber".
                if (PlayerPrefs.GetInt("Level64OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level64OrbNumber", 1);
                }
            } else if (currentScene == "Level 65") {
                //This check if the player completed the star objective and sets value max 1 for level 65 ifnot already 2nor 3 that is the key is "Level65OrbNumber".
                if (PlayerPrefs.GetInt("Level65OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level65OrbNumber", 1);
                }
            } else if (currentScene == "Level 66") {
                //This check if the player completed the star objective and sets value max 1 for level 66 ifnot already 2nor 3 that is the key is "Level66OrbNumber".
                if (PlayerPrefs.GetInt("Level66OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level66OrbNumber", 1);
                }
            } else if (currentScene == "Level 67") {
                //This check if the player completed the star objective and sets value max 1 for level 67 ifnot already 2nor 3 that is the key is "Level67OrbNumber".
                if (PlayerPrefs.GetInt("Level67OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level67OrbNumber", 1);
                }
            } else if (currentScene == "Level 68") {
                //This check if the player completed the star objective and sets value max 1 for level 68 ifnot already 2nor 3 that is the key is "Level68OrbNumber".
                if (PlayerPrefs.GetInt("Level68OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level68OrbNumber", 1);
                }
            } else if (currentScene == "Level 69") {
                //This check if the player completed the star objective and sets value max 1 for level 69 ifnot already 2nor 3 that is the key is "Level69OrbNumber".
                if (PlayerPrefs.GetInt("Level69OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level69OrbNumber", 1);
                }
            } else if (currentScene == "Level 71") {
                //This check if the player completed the star objective and sets value max 1 for level 71 ifnot already 2nor 3 that is the key is "Level71OrbNumber".
                if (PlayerPrefs.GetInt("Level71OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level71OrbNumber", 1);
                }
            } else if (currentScene == "Level 72") {
                //This check if the player completed the star objective and sets value max 1 for level 72 ifnot already 2nor 3 that is the key is "Level72OrbNumber".
                if (PlayerPrefs.GetInt("Level72OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level72OrbNumber", 1);
                }
            } else if (currentScene == "Level 73") {
                //This check if the player completed the star objective and sets value max 1 for level 73 ifnot already 2nor 3 that is the key is "Level73OrbNumber".
                if (PlayerPrefs.GetInt("Level73OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level73OrbNumber", 1);
                }
            } else if (currentScene == "Level 74") {
                //This check if the player completed the star objective and sets value max 1 for level 74 ifnot already 2nor 3 that is the key is "Level74OrbNumber".
                if (PlayerPrefs.GetInt("Level74OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level74OrbNumber", 1);
                }
            } else if (currentScene == "Level 75") {
                //This check if the player completed the star objective and sets value max 1 for level 75 ifnot already 2nor 3 that is the key is "Level75OrbNumber".
                if (PlayerPrefs.GetInt("Level75OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level75OrbNumber", 1);
                }
            } else if (currentScene == "Level 76") {
                //This check if the player completed the star objective and sets value max 1 for level 76 ifnot already 2nor 3 that is the key is "Level76OrbNumber".
                if (PlayerPrefs.GetInt("Level76OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level76OrbNumber", 1);
                }
            } else if (currentScene == "Level 77") {
                //This check if the player completed the star objective and sets value max 1 for level 77 ifnot already 2nor 3 that is the key is "Level77OrbNumber".
                if (PlayerPrefs.GetInt("Level77OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level77OrbNumber", 1);
                }
            } else if (currentScene == "Level 78") {
                //This check if the player completed the star objective and sets value max 1 for level 78 ifnot already 2nor 3 that is the key is "Level78OrbNumber".
                if (PlayerPrefs.GetInt("Level78OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level78OrbNumber", 1);
                }
            } else if (currentScene == "Level 79") {
                //This check if the player completed the star objective and sets value max 1 for level 79 ifnot already 2nor 3 that is the key is "Level79OrbNumber".
                if (PlayerPrefs.GetInt("Level79OrbNumber") < 2) {
                    PlayerPrefs.SetInt("Level79OrbNumber", 1);
                }
            }

            SceneManager.LoadScene("Success Game Over");
        } else {
            //Setting of the players end score in the current level. and the coins they collected.
            PlayerPrefs.SetString("EndthLevel", currentScene);

            if (currentScene == "Level 61") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level61OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level61OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 62") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level62OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level62OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 63") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level63OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level63OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 64") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level64OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level64OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 65") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level65OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level65OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 66") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level66OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level66OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 67") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level67OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level67OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 68") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level68OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level68OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 69") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level69OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level69OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 71") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level71OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level71OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 72") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level72OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level72OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 73") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level73OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level73OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 74") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level74OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level74OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 75") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level75OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level75OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 76") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level76OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level76OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 77") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level77OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level77OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 78") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level78OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level78OrbNumber", 0);
                }
            }
            else if (currentScene == "Level 79") {
                //If none of the orb objectives are fulfilled the player will not have them set as whatever he has before and this is given the last attempt from the above objectives zero hence the last score will be read.
                if (PlayerPrefs.GetInt("Level79OrbNumber") < 1) {
                    PlayerPrefs.SetInt("Level79OrbNumber", 0);
                }
            }

            PlayerPrefs.SetInt("OrbNumber", 0);
            SceneManager.LoadScene("Game Over");
        }
    }
}
