/*
 * Runs the level's timed power-ups and sends the player to another scene for two other pickups.
 * Each pickup method sets a countdown, zeroes the other timers and calls Update at once, so a
 * power-up already running expires and undoes its effects in that call before the flags change
 * over. Each frame, Update ticks the active countdowns and keeps the player shield, the golden
 * tag, the camera surround and the shared radial bar on. When a countdown expires, it restores
 * them and resets the bar's currentAmount. The two scene pickups raise a saved activation counter,
 * save coins, score and scene name to PlayerPrefs, then load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level3PowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield;

    public Level3LevelManager theLevel3LevelManager;
    public threeScoreManager thethreeScoreManager;

    public Level3PlayerController theLevel3Player;
    public CameraFollow theCamera;
    public Level3RPB theLevel3RPB;

    /// <summary>
    /// One shared bar object is shown and hidden by all three timed power-ups.
    /// </summary>
    public GameObject RadialProgressBar;//ProgressBar
    public bool Coinx2Active;
    /// <summary>
    /// Countdowns are in seconds; the bar measures the same time times ten.
    /// </summary>
    public float x2CoinCountdown;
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

    // Start is called before the first frame update
    void Start()
    {
        // The bar stays hidden until a power-up turns it on.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Coinx2Active)
        {
            // While reviving, the doubler timer pauses rather than ending, unlike the blue shield
            // below.
            if (!theLevel3LevelManager.Reviving)
            {
                x2CoinCountdown -= Time.deltaTime;
                RadialProgressBar.SetActive(true);
                theLevel3RPB.Coinx2Power = true;

                if (x2CoinCountdown <= 0)
                {
                    Coinx2Active = false;
                    theLevel3RPB.Coinx2Power = false;
                    // Refills the bar's amount to the full length times ten, e.g. a saved
                    // DoubleCoinLength of 8 gives 80, and the default 10 seconds gives 100.
                    if (PlayerPrefs.HasKey("DoubleCoinLength"))
                    {
                        theLevel3RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength") * 10);
                    }
                    else
                    {
                        theLevel3RPB.currentAmount = 100;
                    }
                    RadialProgressBar.SetActive(false);
                }
            }
        }

        // The blue shield and golden shield share an else-if chain, so only one shield branch runs
        // per frame, and blue is checked first.
        if (shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel3RPB.ShieldPower = true;
            theLevel3Player.shieldMode = true;
            // Child 0 of the player is taken as the blue shield visual and child 1 as the golden
            // one, so this depends on the player's child order.
            Transform ShieldChildF = theLevel3Player.transform.GetChild(0);
            ShieldChildF.gameObject.SetActive(true);

            //We Died
            if (theLevel3LevelManager.Reviving)
            {
                theLevel3Player.shieldMode = false;
                ShieldChildF.gameObject.SetActive(false);
                shieldPowerActive = false;
                theLevel3RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel3RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel3RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }

            // Expiry does the same cleanup as the death path above.
            if (NormalShieldCountdown <= 0)
            {
                theLevel3Player.shieldMode = false;
                ShieldChildF.gameObject.SetActive(false);
                shieldPowerActive = false;
                theLevel3RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel3RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel3RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        else if (goldenShieldPowerActive)
        {
            GoldenShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel3RPB.goldenShieldPower = true;
            theCamera.goldenSurround = true;

            // The golden state is marked by swapping the player's tag from "Player" to "GodMood",
            // and it is put back on expiry.
            theLevel3Player.tag = "GodMood";
            Transform ShieldChildS = theLevel3Player.transform.GetChild(1);
            ShieldChildS.gameObject.SetActive(true);

            if (GoldenShieldCountdown <= 0)
            {
                theCamera.goldenSurround = false;

                theLevel3Player.tag = "Player";
                ShieldChildS.gameObject.SetActive(false);
                goldenShieldPowerActive = false;
                theLevel3RPB.goldenShieldPower = false;
                // The golden shield resets the bar to a fixed 100 rather than a saved length.
                theLevel3RPB.currentAmount = (100);
                RadialProgressBar.SetActive(false);
            }
        }

        else if (coinSpinnerPowerActive)
        {

        }
    }

    /// <summary>
    /// The doubler length comes from the saved DoubleCoinLength in seconds, or 10 if the key is
    /// missing.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration)
    {
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            x2CoinCountdown = (PlayerPrefs.GetInt("DoubleCoinLength"));
        }
        else
        {
            x2CoinCountdown = 10;
        }

        RadialProgressBar.SetActive(true);
        theLevel3RPB.Coinx2Power = true;
        // Zeroing both shield timers before Update makes any running shield hit zero in that call
        // and remove its visual, tag and camera effect before its flag is cleared below.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    /// <summary>
    /// shieldPowerActive is set only after Update, so that call expires a running doubler or golden
    /// shield but not this new shield, whose visual appears on the next frame.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration)
    {
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = (PlayerPrefs.GetInt("BlueShieldLength"));
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel3RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        shieldPowerActive = true;
        goldenShieldPowerActive = false;
        Coinx2Active = false;
    }

    /// <summary>
    /// The flag is set before Update. With no blue shield running, the golden branch applies the
    /// tag and camera at once. With a blue shield running, that branch expires it first and the
    /// golden shield starts on the next frame.
    /// </summary>
    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        GoldenShieldCountdown = goldenShieldDuration;
        RadialProgressBar.SetActive(true);
        theLevel3RPB.goldenShieldPower = true;
        NormalShieldCountdown = 0;
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        Coinx2Active = false;
    }

    /*
     * CoinSpinner -------------------------------------------------------
     * CoinSpinner -------------------------------------------------------
     * CoinSpinner -------------------------------------------------------
     * CoinSpinner -------------------------------------------------------
     */

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // GetInt gives 0 for a missing key, so the first activation stores 1. The counter steps
        // 0→1→2→3 and stays unchanged at 3 or any other value.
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

        // Coins and score go to temporary keys before LoadScene unloads this scene and its
        // managers.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel3LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thethreeScoreManager.scoreCount);

        // The current scene's name is stored under "SentFromScene" before switching to "Moon".
        string SentFromScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", SentFromScene);

        SceneManager.LoadScene("Moon");
    }

    /*
     * HeavensCoin -------------------------------------------------------
     * HeavensCoin -------------------------------------------------------
     * HeavensCoin -------------------------------------------------------
     * HeavensCoin -------------------------------------------------------
     */

    public void HeavensCoinPowerUp(float heavensCoinDuration)
    {
        // Same steps as the coin spinner, with the counter capped at 6 and "Unicorn" loaded
        // instead.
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

        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel3LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thethreeScoreManager.scoreCount);

        string SentFromScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", SentFromScene);

        SceneManager.LoadScene("Unicorn");
    }
}
