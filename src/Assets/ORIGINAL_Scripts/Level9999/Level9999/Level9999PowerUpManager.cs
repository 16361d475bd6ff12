/*
 * Runs the timed power-ups of this level and the two power-ups that send the player to another
 * scene. Each pickup method sets a flag and a countdown read from PlayerPrefs. Update then ticks
 * every active countdown each frame, keeps the player's shield object, tag and the radial progress
 * bar in step, and tears them down on expiry or when the level manager reports a revive. Timed
 * powers exclude each other: each pickup zeroes the other countdowns and calls Update at once, so
 * the other powers expire in that same call. The coin spinner and heavens coin bump a stored
 * counter, save coins, score and scene name, then load a new scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9999PowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield;

    public Level9999LevelManager theLevel9999LevelManager;
    public endless9999ScoreManager theendless9999ScoreManager;
    public Level9999PlayerController theLevel9999Player;
    public CameraFollow theCamera;
    public Level9999RPB theLevel9999RPB;

    /// <summary>
    /// Radial timer UI: hidden at Start, shown while a timed power runs, and hidden again when that
    /// power ends.
    /// </summary>
    public GameObject RadialProgressBar;

    public bool Coinx2Active;
    /// <summary>
    /// Seconds left on double coins; this only counts down while the level manager is not reviving.
    /// </summary>
    public float x2CoinCountdown;

    /// <summary>
    /// Shared by both the blue and the golden shield, and each refills it from the BlueShieldLength
    /// setting.
    /// </summary>
    public float NormalShieldCountdown;
    public float GoldenShieldCountdown;
    public float CoinSpinnerCountdown;
    public float MagnetCountdown;

    public bool shieldPowerActive;
    public bool goldenShieldPowerActive;
    public bool coinSpinnerPowerActive;
    public bool magnetPowerActive;

    public int firstTrigger;
    public int ActivationCoinSpinner;
    public int ActivationHeavensCoin;

    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;


    void Start()
    {
        RadialProgressBar.SetActive(false);
    }

    void Update()
    {

        // While reviving, the double-coin timer is frozen rather than cancelled, unlike the
        // shields below.
        if(Coinx2Active==true && theLevel9999LevelManager.Reviving == false)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9999RPB.Coinx2Power = true;
            if(x2CoinCountdown <=0)
            {
                Coinx2Active = false;
                theLevel9999RPB.Coinx2Power = false;
                // Refill the progress bar for the next pickup as the stored length times 10, e.g.
                // a DoubleCoinLength of 8 gives 80; with no saved key it is 100, matching the
                // 10-second default.
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel9999RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theLevel9999RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        // Shield state is re-applied every frame, so the blue shield object and the BlueShieldMode
        // tag stay set until one of the two end branches below runs.
        if(shieldPowerActive==true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9999RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            theLevel9999Player.tag = "BlueShieldMode";

            // A revive cancels the shield outright; the countdown is left where it is and is
            // refilled by the next pickup.
            if(theLevel9999LevelManager.Reviving ==true)
            {
                playerBlueShield.SetActive(false);
                theLevel9999Player.tag = "Player";
                theLevel9999RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel9999RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel9999RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }


            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel9999Player.tag = "Player";
                theLevel9999RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel9999RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel9999RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        // The golden shield ticks NormalShieldCountdown and resets the bar from BlueShieldLength,
        // so it uses the same timer and length as the blue shield; GoldenShieldCountdown is not
        // read here.
        if(goldenShieldPowerActive==true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9999RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel9999Player.tag = "GodMood";

            if (theLevel9999LevelManager.Reviving == true)
            {
                playerGoldenShield.SetActive(false);
                theLevel9999Player.tag = "Player";
                theLevel9999RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel9999RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel9999RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel9999Player.tag = "Player";
                theLevel9999RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel9999RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel9999RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }

        else if(coinSpinnerPowerActive==true)
        {
 
        }
    }

    public void Coinx2PowerUp(float x2CoinDuration)
    {
        // The duration comes from DoubleCoinLength, or 10 seconds when that key is missing.
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel9999RPB.Coinx2Power = true;
        // Zeroing the shield timers before the direct Update call makes any running shield reach
        // its expiry branch in that call, which hides its object, restores the Player tag and
        // resets the bar; the flags are then cleared so neither branch runs again.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;

    }

    public void ShieldPowerUp(float shieldDuration)
    {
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
        theLevel9999RPB.ShieldPower = true;
        // Zeroing x2CoinCountdown lets the Update call below expire an active double-coin power
        // when not reviving. A golden shield would not expire there, because it reads the timer
        // just refilled, so its flag, object and bar state are cleared by hand after the call.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel9999RPB.GoldenShieldPower = false;
        Coinx2Active = false;

    }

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
        theLevel9999RPB.GoldenShieldPower = true;
        // As in ShieldPowerUp, Update expires double coins through the zeroed timer, while the
        // blue shield, which shares the refilled timer, is switched off by hand afterwards.
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel9999RPB.ShieldPower = false;
        Coinx2Active = false;

    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // A missing key reads as 0. Values 0, 1 and 2 step up by one (2 becomes 3); 3 or any other
        // value is left unchanged and not written.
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

        // Coins, score and the current scene name are saved before the Moon scene is loaded, so
        // they can be read back after the scene change.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel9999LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theendless9999ScoreManager.scoreCount);
        string scenename = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", scenename);
        SceneManager.LoadScene("Moon");
    }

    public void HeavensCoinPowerUp(float heavensCoinDuration)
    {
        // This uses the same stepping as the coin spinner with a ceiling of 6: stored values 0 to
        // 5 go up by one (5 becomes 6), and 6 or any other value stays as it is.
        ActivationHeavensCoin = PlayerPrefs.GetInt("ActivatedHeavensCoin");

        if (ActivationHeavensCoin == 5)
        {
            ActivationHeavensCoin = 6;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        else if (ActivationHeavensCoin == 4)
        {
            ActivationHeavensCoin = 5;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        else if (ActivationHeavensCoin == 3)
        {
            ActivationHeavensCoin = 4;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        else if (ActivationHeavensCoin == 2)
        {
            ActivationHeavensCoin = 3;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        else if (ActivationHeavensCoin == 1)
        {
            ActivationHeavensCoin = 2;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        else if (ActivationHeavensCoin == 0)
        {
            ActivationHeavensCoin = 1;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        // This is the same hand-off as coinSpinnerPowerUp, but it goes into the Unicorn scene.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel9999LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theendless9999ScoreManager.scoreCount);
        string scenename = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", scenename);
        SceneManager.LoadScene("Unicorn");
    }

}
