/*
 * Runs the level's timed power-ups (double coins, attack, blue shield and golden shield) and also
 * handles a magnet flag and a coin-spinner that leaves the level. Each timed power is started by a
 * public method and counted down every frame in Update. Starting one sets the other countdowns to
 * zero and calls Update once, so a running power can reach zero and go through its own teardown;
 * the method then clears the other flags, leaving only the new power's flag of these four set.
 * Durations are read in seconds from PlayerPrefs length keys, with 10 as the default. The
 * Level20RPB bar reads these countdowns, and this class resets its flags and currentAmount when a
 * power ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level20PowerUpManager : MonoBehaviour {
	public GameObject MagnetField;
	public bool boughtGoldenShield;
	public Level20LevelManager theLevel20LevelManager;
	public Level20PlayerController theLevel20Player;
	public twentyScoreManager thetwentyScoreManager;
	public CameraFollow theCamera;
	public Level20RPB theLevel20RPB;
	public GameObject RadialProgressBar;



	public bool Coinx2Active;
	public float x2CoinCountdown;
	public float NormalShieldCountdown;
	public float GoldenShieldCountdown;
	public float CoinSpinnerCountdown;
	public float MagnetCountdown;
	public float ATKCountdown;
	public bool shieldPowerActive;
	public bool goldenShieldPowerActive;
	public bool coinSpinnerPowerActive;
	public bool magnetPowerActive;
	public bool ATKPowerActive;
	public int firstTrigger;


	public GameObject playerBlueShield;
	public GameObject playerGoldenShield;

	
	public int ActivationCoinSpinner;


	// Use this for initialization
	void Start () {
		// Hides the radial bar at start; Update and the power-up methods show it again while a
		// timed power runs.
		RadialProgressBar.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
          // Double coins and attack share one else-if chain, so only double coins counts down when
          // both flags are set. Neither timer decrements while the level manager is reviving,
          // which pauses them rather than ending them.
          if (Coinx2Active && !theLevel20LevelManager.Reviving) {
              x2CoinCountdown -= Time.deltaTime;
              RadialProgressBar.SetActive(true);
              theLevel20RPB.Coinx2Power = true;
              if (x2CoinCountdown <= 0) {
                  Coinx2Active = false;
                  theLevel20RPB.Coinx2Power = false;
                  if (PlayerPrefs.HasKey("DoubleCoinLength"))
                  {
                      // Refills the bar amount to its full scale, the length in seconds times ten
                      // (a stored 8 gives 80, no key gives 100), so the bar starts full next time.
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength")) * 10;
                  } else
                  {
                      theLevel20RPB.currentAmount = 100;
                  }
                  RadialProgressBar.SetActive(false);
                  
              }
          }
          else if (ATKPowerActive && !theLevel20LevelManager.Reviving)
          {
              ATKCountdown -= Time.deltaTime;
              RadialProgressBar.SetActive(true);
              theLevel20RPB.ATKPower = true;
              if (ATKCountdown <= 0)
              {
                  ATKPowerActive = false;
                  theLevel20RPB.ATKPower = false;
                  if (PlayerPrefs.HasKey("ATKLength"))
                  {
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("ATKLength")) * 10;
                  } else
                   {
                       theLevel20RPB.currentAmount = 100;
                   }

                   RadialProgressBar.SetActive(false);
                  
              }
          }
 
          // Shield state is re-applied every frame while active: the shield object is shown, the
          // player is tagged "BlueShieldMode" and the bar flag is on.
          if (shieldPowerActive) {
              NormalShieldCountdown -= Time.deltaTime;
              RadialProgressBar.SetActive(true);
              theLevel20RPB.ShieldPower = true;
              playerBlueShield.SetActive(true);
              theLevel20Player.tag = "BlueShieldMode";
              
              // Reviving ends the shield at once instead of pausing it, restoring the "Player" tag
              // and resetting the bar. The countdown check below still runs this frame.
              if (theLevel20LevelManager.Reviving) {
                  playerBlueShield.SetActive(false);
                  theLevel20Player.tag = "Player";
                  theLevel20RPB.ShieldPower = false;
                  if (PlayerPrefs.HasKey("BlueShieldLength"))
                  {
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                  }
                  else
                  {
                      theLevel20RPB.currentAmount = 100;
                  }

                  RadialProgressBar.SetActive(false);
                  shieldPowerActive = false;
              }
             
              if (NormalShieldCountdown <= 0) {
                  playerBlueShield.SetActive(false);
                  theLevel20Player.tag = "Player";
                  theLevel20RPB.ShieldPower = false;
                
                  if (PlayerPrefs.HasKey("BlueShieldLength"))
                  {
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                  }
                  else
                  {
                      theLevel20RPB.currentAmount = 100;
                  }


                  RadialProgressBar.SetActive(false);
                  shieldPowerActive = false;
              }
          }

          // The golden shield counts down on NormalShieldCountdown and sizes its bar from
          // "BlueShieldLength", the same timer and key the blue shield uses. It tags the player
          // "GodMood" while active.
          if (goldenShieldPowerActive) {
              NormalShieldCountdown -= Time.deltaTime;
              RadialProgressBar.SetActive(true);
              theLevel20RPB.GoldenShieldPower = true;
              playerGoldenShield.SetActive(true);
              theLevel20Player.tag = "GodMood";
              
              if (theLevel20LevelManager.Reviving) {
                  playerGoldenShield.SetActive(false);
                  theLevel20Player.tag = "Player";
                  theLevel20RPB.GoldenShieldPower = false;
                  if (PlayerPrefs.HasKey("BlueShieldLength"))
                  {
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                  }
                  else
                  {
                      theLevel20RPB.currentAmount = 100;
                  }

                  RadialProgressBar.SetActive(false);
                  goldenShieldPowerActive = false;
                 
            }


              if (NormalShieldCountdown <= 0) {
                  playerGoldenShield.SetActive(false);
                  theLevel20Player.tag = "Player";
                  theLevel20RPB.GoldenShieldPower = false;
                  
                  if (PlayerPrefs.HasKey("BlueShieldLength"))
                  {
                      theLevel20RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                  }
                  else
                  {
                      theLevel20RPB.currentAmount = 100;
                  }

                  RadialProgressBar.SetActive(false);
                  goldenShieldPowerActive = false;
                 
                }
            }
               

          else if (coinSpinnerPowerActive) {
          
          }
        

	}


    /// <summary>
    /// Takes the countdown in seconds from "DoubleCoinLength", or 10 when that key is absent.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration)
    {


        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel20RPB.Coinx2Power = true;

        // The other countdowns are zeroed before Update is called, so a running shield or attack
        // power can reach zero in that call and hide itself and reset the tag and bar. The flags
        // are cleared only after that.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;
        Update();
        Coinx2Active = true;
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
        ATKPowerActive = false;
        
    }

    /// <summary>
    /// The flag is set before Update, and the freshly filled countdown keeps the blue shield
    /// running through that call while the other timers expire.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration) {

        shieldPowerActive = true;

        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel20RPB.ShieldPower = true;

        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;
        Update();
        ATKPowerActive = false;
        // The golden shield shares NormalShieldCountdown, which was just refilled, so the Update
        // call above does not end it. Its object and bar flag are cleared here instead.
        playerGoldenShield.SetActive(false);
        theLevel20RPB.GoldenShieldPower = false;
        goldenShieldPowerActive = false;
        Coinx2Active = false;
   }

        /// <summary>
        /// The attack flag is set before Update, so its refilled timer only ticks. Zeroing
        /// NormalShieldCountdown makes either shield tear down in that call.
        /// </summary>
        public void ATKPowerUp(float ATKDuration)
        {

            ATKPowerActive = true;

        if (PlayerPrefs.HasKey("ATKLength"))
        {
            ATKCountdown = PlayerPrefs.GetInt("ATKLength");
        }
        else
        {
            ATKCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel20RPB.ATKPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        NormalShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        Coinx2Active = false;
        shieldPowerActive = false;


    }

        /// <summary>
        /// NormalShieldCountdown is refilled rather than zeroed, so the Update call cannot end the
        /// blue shield through its countdown.
        /// </summary>
        public void goldenShieldPowerUp(float goldenShieldDuration)
        {
        goldenShieldPowerActive = true;

        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }

        RadialProgressBar.SetActive(true);
        theLevel20RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        ATKCountdown = 0;
        Update();
        ATKPowerActive = false;
        // This is why the blue shield object and its bar flag are turned off explicitly here.
        playerBlueShield.SetActive(false);
        theLevel20RPB.ShieldPower = false;
        shieldPowerActive = false;
        Coinx2Active = false;
    }



    /// <summary>
    /// Stores the given duration directly instead of reading a PlayerPrefs length like the timed
    /// powers do.
    /// </summary>
    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
       

        // PlayerPrefs.GetInt returns 0 for a missing key, so the first call moves the counter from
        // 0 to 1. Each later call steps it up by one until it reaches 3, where it stays, and any
        // other stored value is left unchanged.
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");

        if (ActivationCoinSpinner == 2)
        {
 
           
            ActivationCoinSpinner = 3;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);

        }

        else if (ActivationCoinSpinner == 1)
        {

 
          
            ActivationCoinSpinner = 2;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);

        }

        else if (ActivationCoinSpinner == 0)
        {

          
            ActivationCoinSpinner = 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);

            
        }

        // Saves the coin count, the score and the active scene's name in PlayerPrefs, which
        // persist across the load of the "Moon" scene that follows.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel20LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwentyScoreManager.scoreCount);
        string theCurrentScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", theCurrentScene);
        SceneManager.LoadScene("Moon");

    }
}
