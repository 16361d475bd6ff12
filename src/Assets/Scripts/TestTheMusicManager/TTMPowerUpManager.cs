/*
 * Runs timed power-ups for the player: the pickup methods set a flag and load a countdown length
 * from PlayerPrefs (10 seconds when unset), and Update counts it down each frame while showing the
 * radial progress bar, the shield objects and a changed player tag. When a countdown reaches zero,
 * or a shield is active while the level manager is reviving, Update restores the Player tag, hides
 * the bar and resets its currentAmount to ten times the stored length. Each timed pickup ends the
 * others, partly by zeroing their countdowns and calling Update once so their end paths run, and
 * partly by clearing flags and visuals directly. The coin spinner and heavens coin pickups instead
 * save progress to PlayerPrefs and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public class TTMPowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield = false;
    public TTMLevelManager theTTMLevelManager;
    public TTMScoreManager theTTMScoreManager;
    public TTMPlayerController theTTMPlayer;
    public CameraFollow theCamera;

    // Radial Progress Bar

    public TTMRPB theTTMRPB;
    /// <summary>
    /// Shown while a timed power-up runs; theTTMRPB holds its fill amount and which power it
    /// displays.
    /// </summary>
    public GameObject RadialProgressBar;

    //Power Up Countdown and Activation/Deactivation Variables

    public bool Coinx2Active;
    public float x2CoinCountdown;

    /// <summary>
    /// Seconds left on a shield; the blue and the golden shield both count down this same field, so
    /// a new shield pickup restarts the other's timer too.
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

    // Start is called before the first frame update
    void Start()
    {
        // Stays hidden until a pickup or Update shows it.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // ------------------------POWER UPS-------------
        // Double Coin PowerUp

        if (Coinx2Active == true && theTTMLevelManager.Reviving == false)
        {
            // The doubled-coin timer pauses while the level manager is reviving, because this
            // whole block is skipped then; the shields below instead end on revive.
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theTTMRPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theTTMRPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    // Resets the bar's fill for the next use at ten units per second of length,
                    // e.g. a stored length of 8 gives 80, and the default 10 seconds gives 100.
                    theTTMRPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theTTMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        // Ordinary Shield PowerUp

        if (shieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theTTMRPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // The tag stays switched only while the shield lasts; both end paths below set it back
            // to Player.
            theTTMPlayer.tag = "BlueShieldMode";
            // A revive ends the shield at once, whatever time is left.
            if (theTTMLevelManager.Reviving == true)
            {
                playerBlueShield.SetActive(false);
                theTTMPlayer.tag = "Player";
                theTTMRPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theTTMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theTTMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theTTMPlayer.tag = "Player";
                theTTMRPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theTTMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theTTMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }
        // Golden Shield PowerUp

        if (goldenShieldPowerActive == true)
        {
            // The golden shield runs on NormalShieldCountdown and takes its length from the
            // BlueShieldLength key, so it lasts as long as a blue shield.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theTTMRPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theTTMPlayer.tag = "GodMood";
            if (theTTMLevelManager.Reviving == true)
            {
                playerGoldenShield.SetActive(false);
                theTTMPlayer.tag = "Player";
                theTTMRPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theTTMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theTTMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theTTMPlayer.tag = "Player";
                theTTMRPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theTTMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theTTMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
    }

    // -------------------------------------POWER UPS--------------------

    // Double Coin Power Up

    public void Coinx2PowerUp(float x2CoinDuration)
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no LevelSelector stored the
        // slider trigger is left untouched.
        if (PlayerPrefs.GetInt("LevelSelector") == 2 || PlayerPrefs.GetInt("LevelSelector") == 12)
        {
            theTTMScoreManager.sliderTrigger = true;
        }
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
        theTTMRPB.Coinx2Power = true;
        // Zeroing the shield countdown and then calling Update makes each active shield branch
        // take its end path within this call, hiding the shield, restoring the Player tag and
        // resetting the bar; the flags are cleared only afterwards, since Update skips a branch
        // whose flag is already false.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    // Ordinary Shield PowerUp
    public void ShieldPowerUp(float shieldDuration)
    {
        if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            theTTMScoreManager.sliderTrigger = true;
        }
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
        theTTMRPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        // Update ends the doubled coins through their zeroed countdown, but the golden shield
        // shares the just-refilled NormalShieldCountdown and would not end, so it is cleared by
        // hand afterwards.
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theTTMRPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    // Golden Shield PowerUp

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            theTTMScoreManager.sliderTrigger = true;
        }
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theTTMRPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        // Update ends the doubled coins through their zeroed countdown; the blue shield shares the
        // refilled countdown, so it is switched off by hand below.
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theTTMRPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // GetInt yields 0 for a missing key, so the first activation stores 1.
        PlayerPrefs.SetInt("ActivatedCoinSpinner", PlayerPrefs.GetInt("ActivatedCoinSpinner") + 1);

        // Coin count and score are saved before leaving, since LoadScene in its default mode
        // unloads the current scene.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theTTMLevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theTTMScoreManager.scoreCount);

        string GetSceneName = SceneManager.GetActiveScene().name;
        // Records which scene the player left.
        PlayerPrefs.SetString("SentFromScene", GetSceneName);

        SceneManager.LoadScene("Moon");
    }

    public void HeavensCoinPowerUp(float heavensCoinDuration)
    {
        // Same save-and-switch steps as coinSpinnerPowerUp, with its own counter and the Unicorn
        // scene.
        PlayerPrefs.SetInt("ActivatedHeavensCoin", PlayerPrefs.GetInt("ActivatedHeavensCoin") + 1);

        PlayerPrefs.SetInt("Level3TempoCoinCount", theTTMLevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theTTMScoreManager.scoreCount);

        string GetSceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", GetSceneName);

        SceneManager.LoadScene("Unicorn");
    }
}
