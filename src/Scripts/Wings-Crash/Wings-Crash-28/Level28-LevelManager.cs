/*
 * Runs one level's life cycle: coin totals carried in from earlier levels, pausing with a timed
 * resume, and the death flow. Death starts in onDeath, which shows the death screen and explosion.
 * Update then counts down and either respawns automatically, or on timeout writes the results to
 * PlayerPrefs and loads a game-over scene chosen by the objective flags. Revives come from ads
 * (reviveWithAds then HandleShowResult), from tokens through the pause menu, or from the automatic
 * case, and each ends in Respawn and the RespawnCo coroutine. Flags such as onDeathActive,
 * coIsRunning, Reviving and cameFromReviving are shared between these paths, and other components
 * set some of them directly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Level28LevelManager : MonoBehaviour
{
    public float waitToRespawn;
    public Level28PlayerController theLevel28Player;
    public Level28PowerUpManager theLevel28PowerUpManager;
    public two28ScoreManager thetwo28ScoreManager;
	public GameObject theMainPlayer;
	public int coinCount;
    public int coinHolder;
	public bool respawnCoActive;
	public bool adRevive;
	public bool Reviving;
	public Vector3 respawnPosition; 

    //Unicorf and Moon Shit
    public bool activateUnicorn;
    public bool activateMoon;
    public float UnicornCountDown;
    public float MoonCountDown;

    public GameObject onDeathScreen;
    /// <summary>
    /// Seconds left on the death screen; onDeath resets it to 10 and each SkipButton press takes 2
    /// off.
    /// </summary>
    public float onDeathCountDown = 3f;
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
    public int fromTheUnicorncoinCount;
    /// <summary>
    /// A value of 1 or more read in Start means a coin power-up from the previous scene carried its
    /// coins over.
    /// </summary>
    public int activateCoinSpinnerBefore;
    public int activateUnicornCoinsBefore;


    public GameObject thePauseScreen;
    public float count; 
    public Text Resumptiontext;

    /// <summary>
    /// Set while paused so a second Escape press does not halve the music volume again; ResumeGame
    /// clears it.
    /// </summary>
    public bool backOnce;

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
    /// Revives used so far, read from the NoOfRevive PlayerPrefs key; it raises the token price,
    /// and at 1 or more it hides the ad button and blocks the automatic revive.
    /// </summary>
    public int noOfRevive;
    public GameObject ShieldOfDeath;

    public GameObject ReviveWithAds;

    public bool sliderMax;

    /// <summary>
    /// Guards Respawn so RespawnCo is not started twice; the coroutine clears it when it finishes.
    /// </summary>
    public bool coIsRunning;

    public bool reviveAgainWithAds;

	public bool beSafeUnSub;

	 //Sound Time
    public AudioSource coinSound;
    public AudioSource doubleCoinSound;
    public AudioSource deathSplosionSound;
    public AudioSource shieldOfDeathSound;

    public AudioSource countodowno;
    public AudioSource backSound;

    public bool playingSoundOnce;


    public AudioSource Muzik;

    /// <summary>
    /// Stops time completely and freezes the player; the backOnce guard makes repeated Escape
    /// presses do nothing until ResumeGame runs.
    /// </summary>
    public void pauseWithBack()
    {
        if(!backOnce)
        {
           Time.timeScale = 0f;
        countodowno.Stop();
        playSoundOnce();

        // Halved here and doubled in ResumeGame, so the volume returns to its old level after one
        // pause and resume.
        Muzik.volume = Muzik.volume / 2f;
        thePauseScreen.SetActive(true);
        theLevel28Player.canMove = false;
        }
        backOnce = true; 
        
    }

    /// <summary>
    /// Plays the back sound at most once per pause; ResumeGame clears the flag.
    /// </summary>
    public void playSoundOnce()
    {
        if (!playingSoundOnce)
        {
            backSound.Play();
        }
        playingSoundOnce = true;
    }

    // Start is called before the first frame update
    void Start() {
        // Time.timeScale carries across scene loads, so a scene left while paused would otherwise
        // start frozen.
        Time.timeScale = 1f;
        Advertisement.Initialize("YOUR_GAME_ID"); 

        coinText.text = " " + coinCount;

         activateCoinSpinnerBefore = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        // Coin spinner carry-over: the total becomes the stored spinner coins plus the tempo
        // count, e.g. 15 + 40 = 55.
        if(activateCoinSpinnerBefore >= 1)
        {
             fromTheMooncoinCount = PlayerPrefs.GetInt("MoonCoinCount");
             previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount"); 
             coinCount = fromTheMooncoinCount + previousTempoCoinCount;
             coinText.text = " " + coinCount; 
        }

        activateUnicornCoinsBefore = PlayerPrefs.GetInt("ActivatedHeavensCoin"); 

         // This check runs second, so if both carry-over keys are set, the heavens-coin sum
         // replaces the spinner sum.
         if(activateUnicornCoinsBefore >= 1)
        {
             fromTheUnicorncoinCount = PlayerPrefs.GetInt("UnicornCoinCount");
             previousTempoCoinCount = PlayerPrefs.GetInt("Level3TempoCoinCount");  
             coinCount = fromTheUnicorncoinCount + previousTempoCoinCount;
             coinText.text = " " + coinCount; 
        }



    }

    // Update is called once per frame
    void Update()
    {

     

      if(Input.GetKeyDown(KeyCode.Escape))
      {
           pauseWithBack(); 
      }
         // The scene name picks which per-level best-orb key is updated on timeout.
         string currentLevel = SceneManager.GetActiveScene().name;  
      

          // The explosion follows the player every frame at scale 3, so onDeath shows it where the
          // player was.
          deathSplosion.transform.position = theLevel28Player.transform.position;
        deathSplosion.transform.rotation = theLevel28Player.transform.rotation;
        deathSplosion.transform.localScale = new Vector3(3f, 3f, 3f); 
 



        if(onDeathActive == false)
        {
            deathSplosion.SetActive(false);
        }


        // While sliderMax holds, the success scene load is requested every frame until the scene
        // changes.
        if(sliderMax)
        {
            SceneManager.LoadScene("Success Game Over");
        }


        if (onDeathActive == true)
        {
            onDeathCountDown -= Time.deltaTime;

            sliderCountdown.value = onDeathCountDown;
            deathing = true;
            // After the 0.8 s explosion set in onDeath, a player with EnergyVinny who has not
            // revived yet is respawned automatically, which also ends this countdown.
            if (deathTimer >= 0)
            {
                deathTimer -= Time.deltaTime;
            }
            if (deathTimer <= 0)
            {
                deathSplosion.SetActive(false);

                if (theLevel28Player.EnergyVinny == true && noOfRevive < 1)
                {
                    onDeathActive = false;
                    Respawn();

                }


            }
            // Timeout: coins and score are saved, then every carry-over key is zeroed so the next
            // level starts without power-up coins.
            if (onDeathCountDown <= 0)
            {
                PlayerPrefs.SetInt("CoinCount", coinCount);

                PlayerPrefs.SetFloat("VCGOScoreCount", thetwo28ScoreManager.scoreCount);

                PlayerPrefs.SetInt("ActivatedCoinSpinner", 0);
                PlayerPrefs.SetInt("MoonCoinCount", 0);

                PlayerPrefs.SetInt("ActivatedHeavensCoin", 0);
                PlayerPrefs.SetInt("UnicornCoinCount", 0);

                PlayerPrefs.SetInt("Level3TempoCoinCount", 0);
                 PlayerPrefs.SetInt("Level3TempoScoreCount", 0);


              // The highest objective reached picks the result; objThree is checked first, so it
              // wins when several flags are set.
              if(objThree == true)
                {
                    thirdOrb = 3;
                    PlayerPrefs.SetInt("OrbNumber", thirdOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", currentLevel);
                    // Only scenes named Level 28 and Level 29 have their own best-orb key; other
                    // names still get the generic keys.
                    if(currentLevel == "Level 28")
                    {
                        PlayerPrefs.SetInt("Level28OrbNumber", 3);
                    }else if(currentLevel == "Level 29")
                    {
                        PlayerPrefs.SetInt("Level29OrbNumber", 3); 
                    }
                    
                    SceneManager.LoadScene("Success Game Over");

                }else if(objTwo == true)
                {
                    secondOrb = 2;
                    PlayerPrefs.SetInt("OrbNumber", secondOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", currentLevel);  

                    if(currentLevel == "Level 28")
                    {
                    // The per-level best only rises: 2 is written only if the stored value is
                    // below 3, so a stored 3 stays 3.
                    if(PlayerPrefs.GetInt("Level28OrbNumber") < 3)
                    {
                        PlayerPrefs.SetInt("Level28OrbNumber", 2); 
                    }
                       
                    }else if (currentLevel == "Level 29")
                    {
                       if (PlayerPrefs.GetInt("Level29OrbNumber") < 3)
                        {
                            PlayerPrefs.SetInt("Level29OrbNumber", 2);
                        } 
                    }

                    SceneManager.LoadScene("Success Game Over");
                }else if(objOne == true)
                {
                    firstOrb = 1;
                    PlayerPrefs.SetInt("OrbNumber", firstOrb);
                    PlayerPrefs.SetFloat("EndthLevelSlider", slider.value);
                    PlayerPrefs.SetString("EndthLevel", currentLevel);

                     if(currentLevel == "Level 28")
                    {
                    if(PlayerPrefs.GetInt("Level28OrbNumber") < 2)
                    {
                        PlayerPrefs.SetInt("Level28OrbNumber", 1); 
                    }
                       
                    }else if (currentLevel == "Level 29")
                    {
                       if (PlayerPrefs.GetInt("Level29OrbNumber") < 2)
                        {
                            PlayerPrefs.SetInt("Level29OrbNumber", 1);
                        } 
                    }
                    
                    
                     SceneManager.LoadScene("Success Game Over");

                }else
                {
                    // No objective reached: 0 is written only when the stored best is below 1, so
                    // any earlier best is kept.
                    PlayerPrefs.SetString("EndthLevel", currentLevel);

                      if(currentLevel == "Level 28")
                    {
                    if(PlayerPrefs.GetInt("Level28OrbNumber") < 1)
                    {
                        PlayerPrefs.SetInt("Level28OrbNumber", 0); 
                    }
                       
                    }else if (currentLevel == "Level 29")
                    {
                       if (PlayerPrefs.GetInt("Level29OrbNumber") < 1)
                        {
                            PlayerPrefs.SetInt("Level29OrbNumber", 0);
                        } 
                    }

                    PlayerPrefs.SetInt("OrbNumber", 0); 
                    
                    SceneManager.LoadScene("Game Over");
                    
                }

               



            }



        }

        // During RespawnCo, the shield animation speed follows respawnTiming, which falls from 2
        // by one unit per second.
        if (Reviving == true)
        {
            respawnTiming -= Time.deltaTime;
            animShieldOfDeath.speed = respawnTiming;


        }

        // For 3 seconds after a revive the player carries the GodMood tag. After that the tag goes
        // back to Player, or to BlueShieldMode if the normal shield is on, and stays GodMood if
        // only the golden shield is active.
        if (cameFromReviving == true)
        {
            theLevel28Player.tag = "GodMood";
            if (cameFromRevivingTimer >= 0)
            {
                cameFromRevivingTimer -= Time.deltaTime;
            }
            if (cameFromRevivingTimer <= 0)
            {
                if (theLevel28PowerUpManager.goldenShieldPowerActive == false && theLevel28PowerUpManager.shieldPowerActive == false)
                {
                    theLevel28Player.tag = "Player";
                }
                if (theLevel28PowerUpManager.shieldPowerActive == true)
                {
                    theLevel28Player.tag = "BlueShieldMode";
                    
                }
                cameFromReviving = false;



            }
        }
    }

    public void onDeath()
    {
        // The ad button appears only when a rewarded video is loaded, and the code below hides it
        // again once any revive has been used.
        if(Advertisement.IsReady("rewardedVideo"))
        {
        ReviveWithAds.SetActive(true);  
        }
        

        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // In the automatic-revive case the death screen stays hidden, because Update respawns the
        // player once deathTimer runs out.
        if (theLevel28Player.EnergyVinny == true)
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

        if(noOfRevive >= 1)
        {
            ReviveWithAds.SetActive(false); 
        }
        // The price shown matches TokenRevive: 20 tokens plus 20 per earlier revive, e.g. one
        // earlier revive shows 40.
        TokenCounterText.text = "Revive " + (20 + (20 * noOfRevive));
        deathTimer = 0.8f;
        deathSplosion.SetActive(true);
        deathSplosionSound.Play();
        // An inactive player takes no collisions while the death screen runs; RespawnCo
        // reactivates it.
        theLevel28Player.gameObject.SetActive(false);
        onDeathCountDown = 10; 
        onDeathActive = true;

    }

    public void Respawn()
    {
        onDeathScreen.SetActive(false);
        if (coIsRunning == true)
        {

        }
        else
        {
            coIsRunning = true;
            // Only the adRevive flag or shield mode starts the revive coroutine; otherwise the
            // player stays hidden.
            if (adRevive == true || theLevel28Player.shieldMode == true)
            {
                StartCoroutine("RespawnCo");
            }
            else
            {
                theLevel28Player.gameObject.SetActive(false);


            }
        }


    }


    /// <summary>
    /// Stops the music for the ad and shows the rewarded video; HandleShowResult receives the
    /// outcome.
    /// </summary>
    public void reviveWithAds()
    {

        Muzik.Stop();
        var options = new ShowOptions { resultCallback = HandleShowResult};
        Advertisement.Show("rewardedVideo", options); 
       

    }

    void HandleShowResult(ShowResult saigo)
    {
        // Only a fully watched video revives, stopping the death countdown before Respawn; a
        // skipped or failed ad just removes the button.
        if (saigo == ShowResult.Finished)
        {
          
            Muzik.Play();
            reviveAgainWithAds = true;
            deathSplosion.SetActive(false); 
            onDeathActive = false;

            deathTimer = 0;
            Respawn();

        }else
        {
             Muzik.Play();

            ReviveWithAds.SetActive(false); 
            
        }
    }




    /// <summary>
    /// Each press shortens the 10 s death countdown by 2 s, so at most five presses bring it to
    /// zero.
    /// </summary>
    public void SkipButton()
    {
        onDeathCountDown -= 2f; 
    }

    public IEnumerator RespawnCo()
    {

        respawnTiming = 2f;  
        noOfRevive = PlayerPrefs.GetInt("NoOfRevive");
        // Stored in PlayerPrefs so the revive count, and the token price it drives, persist.
        noOfRevive += 1;
        PlayerPrefs.SetInt("NoOfRevive", noOfRevive);
        Reviving = true;
        deathing = true;
        theLevel28Player.shieldMode = false;
        // The respawn point is x = 0, 3 units above where the player died, e.g. a death at y = 1.5
        // gives (0, 4.5, 0).
        respawnPosition = new Vector3(0f, theLevel28Player.transform.position.y +3f, 0);
        theLevel28Player.gameObject.SetActive(false);
        theLevel28Player.canMove = false;
        // Gravity is zeroed so the player hovers under the shield until waitToRespawn passes.
        theLevel28Player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        onDeathScreen.SetActive(false);
        ShieldOfDeath.SetActive(true);
        shieldOfDeathSound.Play();
        theLevel28Player.transform.position = respawnPosition;
        theLevel28Player.gameObject.SetActive(true);

        yield return new WaitForSeconds(waitToRespawn);
        theLevel28Player.canMove = true;
        theLevel28Player.GetComponent<Rigidbody2D>().gravityScale = .3f;
        ShieldOfDeath.SetActive(false);
        // Starts the 3 s GodMood grace period that Update handles.
        cameFromReviving = true;
        cameFromRevivingTimer = 3f;
        Reviving = false;
        deathing = false;
        coIsRunning = false;

    }

    /// <summary>
    /// A value of exactly 1 plays the normal coin sound and any other value plays the double-coin
    /// sound; coinsForObj keeps the latest amount.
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

        coinCount += coinsToAdd;
        coinText.text = " " + coinCount;

    }

    public void ResumeGame()
    {
        thePauseScreen.SetActive(false);
        // Time stays nearly frozen rather than at 0, so the scaled waits in Countdown can still
        // elapse.
        Time.timeScale = 0.000001f;
        Muzik.volume = Muzik.volume * 2f;
        backOnce = false; 
        StartCoroutine(Countdown(4)); 
        playingSoundOnce = false;  
        countodowno.Play();
		
    }


     /// <summary>
     /// Each pass waits 0.000001 scaled seconds, which at a timeScale of 0.000001 is about one real
     /// second. So 3, 2, 1 and FLY each show for about a second before normal time and movement
     /// return.
     /// </summary>
     IEnumerator Countdown(int seconds)
    {
        count = seconds;

        while (count > 0)
        {
            Resumptiontext.gameObject.SetActive(true);
            if(count == 4)
            {
               Resumptiontext.text = "3"; 
            }else if(count == 3)
            {
               Resumptiontext.text = "2"; 
            }else if(count == 2)
            {
               Resumptiontext.text = "1"; 
            }else if(count == 1)
            {
               Resumptiontext.text = "FLY"; 
               countodowno.Stop();
            }

            yield return new WaitForSeconds(0.000001f);
            count--;
        }
        
        Time.timeScale = 1f;

        
        
        Resumptiontext.gameObject.SetActive(false);
        theLevel28Player.canMove = true;
    }

    /// <summary>
    /// Leaving through the are-you-sure prompt counts as a run with no objective: coins are saved
    /// and OrbNumber is 0.
    /// </summary>
    public void AYSYes()
    {
        string currentLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("EndthLevel", currentLevel);
        PlayerPrefs.SetInt("CoinCount", coinCount);
        PlayerPrefs.SetInt("OrbNumber", 0); 
        SceneManager.LoadScene("Game Over");
        
    }

    /// <summary>
    /// Clears onDeathActive before leaving for the store so the death countdown stops.
    /// </summary>
    public void YesMoreTokens()
    {
        onDeathActive = false;
        SceneManager.LoadScene("Store"); 
    }

}
