/*
 * Runs the level-2 player's timed power-ups: public methods start one by setting its flag and
 * countdown, and Update, which Unity calls each frame and which the start methods also call once
 * directly, subtracts frame time and undoes each effect when its countdown reaches zero. Double
 * coins, blue shield and golden shield exclude one another. Starting one zeroes the other two
 * countdowns, runs Update so their expiry branches reset them, then clears their flags. The magnet
 * runs on its own, while the coin spinner saves progress to PlayerPrefs and loads the "Moon"
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level2PowerUpManager : MonoBehaviour {

    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level2LevelManager theLevel2LevelManager;
    public Level2PlayerController theLevel2Player;
    public twoScoreManager thetwoScoreManager;
    public CameraFollow theCamera;


    public Level2RPB theLevel2RPB;
    public GameObject RadialProgressBar;

    public bool Coinx2Active ;

    public float x2CoinCountdown ;
    public float NormalShieldCountdown ;
    public float GoldenShieldCountdown ;
    public float CoinSpinnerCountdown ;
    public float MagnetCountdown ;

    public bool shieldPowerActive ;
    public bool goldenShieldPowerActive ;
    public bool coinSpinnerPowerActive ;
    public bool magnetPowerActive ;

    public int firstTrigger ;

    

    public GameObject playerBlueShield ;

    public int ActivationCoinSpinner ;

    // Use this for initialization
    void Start () {
        // The shared radial progress bar stays hidden until a power-up shows it.
        RadialProgressBar.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

  

 

        // While active, the bar is shown and its double-coin flag is set again on every frame, not
        // just once.
        if (Coinx2Active == true)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel2RPB.Coinx2Power = true;

            if ( x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel2RPB.Coinx2Power = false;

                // The bar's fill is reset to ten times the stored length, so a DoubleCoinLength of
                // 15 gives 150 and the 10-second default gives 100.
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                    {
                        theLevel2RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength")) * 10;
                    }
                    else
                    {
                        theLevel2RPB.currentAmount = 100;
                    }
                

                RadialProgressBar.SetActive(false);
            }
        }

        if (shieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel2RPB.ShieldPower = true;

            playerBlueShield.SetActive(true);
            // The shield object and the "BlueShieldMode" tag are reapplied each frame while the
            // shield runs.
            theLevel2Player.tag = "BlueShieldMode";

            // Reviving ends the blue shield at once, with the same steps as normal expiry,
            // restoring the "Player" tag.
            if (theLevel2LevelManager.Reviving ==true){

                playerBlueShield.SetActive(false);
                theLevel2Player.tag = "Player";
                theLevel2RPB.ShieldPower = false;
                theLevel2RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel2Player.tag = "Player";
                theLevel2RPB.ShieldPower = false;
                theLevel2RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }
        // The golden shield only counts down here; its bar is shown by goldenShieldPowerUp and
        // hidden on expiry.
        if (goldenShieldPowerActive == true)
        {
            GoldenShieldCountdown -= Time.deltaTime;

            if (GoldenShieldCountdown <= 0)
            {
                theLevel2RPB.goldenShieldPower = false;
                theLevel2RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
        // While this flag is true, coins are saved and "Moon" is loaded on every frame, and
        // because of the else-if the magnet does not count down.
        if (coinSpinnerPowerActive == true)
        {
            PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel2LevelManager.coinCount);
            SceneManager.LoadScene("Moon");
        }
        else if (magnetPowerActive == true)
        {
            // The magnet timer is never zeroed by the other power-ups, so it can run alongside
            // them.
            MagnetCountdown -= Time.deltaTime;
            MagnetField.gameObject.SetActive(true);

            if (MagnetCountdown <= 0)
            {
                MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
        }
    }

    public void Coinx2PowerUp(float x2CoinDuration)
    {
        
        thetwoScoreManager.sliderTrigger = true;
        Coinx2Active = true;
        

        // The double-coin length comes from the DoubleCoinLength key, falling back to 10 seconds.
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }

        RadialProgressBar.SetActive(true);

        theLevel2RPB.Coinx2Power = true;

        NormalShieldCountdown = 0f;
        GoldenShieldCountdown = 0f;

        // The shield countdowns are already zero, so this call turns off the blue shield object
        // and tag. Their flags are cleared only afterwards, because the expiry branches run only
        // while the flags are still true.
        Update();

        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        thetwoScoreManager.sliderTrigger = true;

        shieldPowerActive = true;
        // Unlike double coins, the shield length is taken from the argument.
        NormalShieldCountdown = shieldDuration;

        RadialProgressBar.SetActive(true);

        theLevel2RPB.ShieldPower = true;

        x2CoinCountdown = 0f;
        GoldenShieldCountdown = 0f;

        Update();

        goldenShieldPowerActive = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        GoldenShieldCountdown = goldenShieldDuration;

        RadialProgressBar.SetActive(true);

        theLevel2RPB.goldenShieldPower = true;

        NormalShieldCountdown = 0f;
        x2CoinCountdown = 0f;

        Update();

        shieldPowerActive = false;
        Coinx2Active = false;
    }

    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // The counter moves 0→1→2→3 and then stays at 3. GetInt returns 0 when the key is missing,
        // so the first use stores 1.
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

        // Coins and score are stored under the Level3Tempo keys before the scene change discards
        // this manager.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel2LevelManager.coinCount);

        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwoScoreManager.scoreCount);

        // The current scene name is saved under SentFromScene before "Moon" is loaded.
        string sceneName = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("SentFromScene", sceneName);
        SceneManager.LoadScene("Moon");
    }
  }
