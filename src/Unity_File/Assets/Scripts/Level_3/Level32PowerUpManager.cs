/*
 * Runs this level's timed power-ups and hands off to other scenes for two of them. A pickup calls
 * one of the public PowerUp methods, which sets an active flag and a countdown in seconds. Update
 * then ticks each countdown by Time.deltaTime, keeping the shield objects, player tag, magnet
 * field and the shared radial progress bar switched on, and resets them when the countdown runs
 * out. Double coins, blue shield and golden shield exclude each other: each starter clears the
 * others' flags and zeroes some of their countdowns before one direct Update call, so their expiry
 * code runs. The coin spinner and heavens coin save run progress to PlayerPrefs and load another
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level32PowerUpManager : MonoBehaviour {

    /// <summary>
    /// Enabled on every frame the magnet countdown is positive, and hidden when it runs out.
    /// </summary>
    [SerializeField] public GameObject MagnetField;

    public bool boughtGoldenShield;

    public Level32LevelManager theLevel32LevelManager;
    public Level32PlayerController theLevel32Player;
    public two32ScoreManager thetwo32ScoreManager;
    public CameraFollow theCamera;
    /// <summary>
    /// Radial bar shared by the timed powers; its power flags choose what it shows, and
    /// currentAmount is refilled here when a power ends.
    /// </summary>
    public Level32RPB theLevel32RPB;
    public GameObject RadialProgressBar;

    public bool Coinx2Active;
    /// <summary>
    /// Seconds of double coins left; Update ends the power once it reaches zero or below.
    /// </summary>
    public float x2CoinCountdown;

    public int firstTrigger;

    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;

    /// <summary>
    /// The golden shield branch of Update also counts down this field, so both shields share one
    /// timer.
    /// </summary>
    public float NormalShieldCountdown;
    public float GoldenShieldCountdown;

    public float CoinSpinnerCountdown;
    public float MagnetCountdown;

    public bool shieldPowerActive;
    public bool goldenShieldPowerActive;
    public bool coinSpinnerPowerActive;
    public bool magnetPowerActive;

    /// <summary>
    /// Counts of how often each scene-switching power has fired, kept in PlayerPrefs so they
    /// survive the scene change.
    /// </summary>
    public int ActivationCoinSpinner;
    public int ActivationHeavensCoin;


    // Start is called before the first frame update
    void Start() {
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        //x2 Coin Power Countdown
        if (Coinx2Active == true) {
            // Subtracting Time.deltaTime makes this a countdown in seconds, independent of frame
            // rate.
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel32RPB.Coinx2Power = true;

            if (x2CoinCountdown <= 0) {
                Coinx2Active = false;
                theLevel32RPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                    // The bar is refilled for the next use at ten units per second of stored
                    // length, so 10 seconds gives 100, the same as the default.
                    theLevel32RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else {
                    theLevel32RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }
        //Shield Power Normal Countdown
        if (shieldPowerActive == true) {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel32RPB.ShieldPower = true;

            playerBlueShield.SetActive(true);
            theLevel32Player.tag = "BlueShieldMode";
            // Reviving ends the shield at once, whatever time is left, with the same resets as
            // normal expiry.
            if (theLevel32LevelManager.Reviving == true) {
                playerBlueShield.SetActive(false);
                theLevel32Player.tag = "Player";
                theLevel32RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel32RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel32RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0) {
                playerBlueShield.SetActive(false);
                theLevel32Player.tag = "Player";
                theLevel32RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel32RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel32RPB.currentAmount = 100;
                }
                // This last assignment leaves the bar at 100 whatever stored length the branch
                // above used.
                theLevel32RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;

            }
        }
        //Shield Power Godmode Countdown
        if (goldenShieldPowerActive == true) {
            // The golden shield runs on NormalShieldCountdown, which goldenShieldPowerUp fills
            // from the BlueShieldLength key, and it refills the bar from that key too.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel32RPB.GoldenShieldPower = true;

            // Action
            playerGoldenShield.SetActive(true);
            theLevel32Player.tag = "GodMood";
            if (theLevel32LevelManager.Reviving == true) {
                playerGoldenShield.SetActive(false);
                theLevel32Player.tag = "Player";
                theLevel32RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel32RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel32RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;

            }

            if (NormalShieldCountdown <= 0) {
                playerGoldenShield.SetActive(false);
                theLevel32Player.tag = "Player";
                theLevel32RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel32RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel32RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
        else {

            // This else pairs with the golden shield check, so the coin spinner and magnet are
            // only processed while no golden shield is active and the magnet countdown pauses
            // meanwhile; a set coin spinner flag also blocks the magnet branch.
            if (coinSpinnerPowerActive == true) {

            }
            else if (magnetPowerActive == true) {

                // Magnet Functionality
                MagnetCountdown -= Time.deltaTime;
                MagnetField.gameObject.SetActive(true);
                
                // Expiry hides the field and clears the flag, so later frames skip this branch
                // until magnetPowerUp runs again.
                if (MagnetCountdown <= 0) {
                    MagnetField.gameObject.SetActive(false);
                    magnetPowerActive = false;
                }
                
            }
        }

    }

    /// <summary>
    /// Starts double coins for the stored DoubleCoinLength seconds, or 10 without the key. The
    /// shield countdowns are zeroed before Update() so that, in that call, an active blue or golden
    /// shield takes its expiry branch: its object is hidden, the Player tag is restored and the bar
    /// is refilled. The shield flags are also cleared afterwards.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration) {
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength")) {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else {
            x2CoinCountdown = 10;
        }
        
        RadialProgressBar.SetActive(true);
        theLevel32RPB.Coinx2Power = true;
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    /// <summary>
    /// Starts the blue shield for BlueShieldLength seconds, or 10 by default. Zeroing
    /// x2CoinCountdown makes the double-coin branch expire inside the Update() call. The golden
    /// shield is switched off by hand after that call, because its branch reads the
    /// NormalShieldCountdown just refilled and would not expire.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration) {
        thetwo32ScoreManager.sliderTrigger = true;

        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else {
            NormalShieldCountdown = 10;
        }
        
        RadialProgressBar.SetActive(true);
        theLevel32RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel32RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    /// <summary>
    /// Starts the golden shield with the same BlueShieldLength duration. Double coins expire
    /// through the Update() call. The blue shield shares the refilled countdown, so its object, bar
    /// flag and active flag are cleared by hand after that call.
    /// </summary>
    public void goldenShieldPowerUp (float goldenShieldDuration) {
        goldenShieldPowerActive = true;
        thetwo32ScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel32RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel32RPB.ShieldPower = false;
        Coinx2Active = false;
    }


    /// <summary>
    /// The magnet alone takes its duration from the argument; Update ticks it down.
    /// </summary>
    public void magnetPowerUp(float magnetDuration) {
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration) {

        // Raises the saved ActivatedCoinSpinner count by one, stopping at 3: 0 becomes 1 and 2
        // becomes 3, while 3 or any other value is stored back unchanged.
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (ActivationCoinSpinner == 2) {
            ActivationCoinSpinner = 3;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if (ActivationCoinSpinner == 1) {
            ActivationCoinSpinner = 2;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if (ActivationCoinSpinner == 0) {
            ActivationCoinSpinner = 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }

        // Coins, score and the current scene name are written before LoadScene in Single mode
        // unloads this scene. The score manager's Start reads Level3TempoScoreCount back when a
        // counter is at least 1.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel32LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo32ScoreManager.scoreCount);
        string strScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", strScene);


        SceneManager.LoadScene("Moon", LoadSceneMode.Single);
    }
    /// <summary>
    /// Same hand-off as coinSpinnerPowerUp, but to the Unicorn scene, with the ActivatedHeavensCoin
    /// counter stopping at 6: 5 becomes 6 and 6 stays 6.
    /// </summary>
    public void HeavensCoinPowerUp(float heavensCoinDuration) {
        
        ActivationHeavensCoin = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (ActivationHeavensCoin == 5) {
            ActivationHeavensCoin = 6;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 4) {
            ActivationHeavensCoin = 5;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 3) {
            ActivationHeavensCoin = 4;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 2) {
            ActivationHeavensCoin = 3;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 1) {
            ActivationHeavensCoin = 2;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 0) {
            ActivationHeavensCoin = 1;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }

        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel32LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo32ScoreManager.scoreCount);
        string strScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", strScene);

        SceneManager.LoadScene("Unicorn", LoadSceneMode.Single);
    }
}
