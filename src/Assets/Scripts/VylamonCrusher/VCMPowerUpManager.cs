/*
 * Runs timed power-ups (double coins, blue shield, golden shield) from Update, counting each down
 * in seconds and driving a shared radial progress bar plus shield visuals and the player's tag.
 * Each pickup method turns its own power on, zeroes the other timers and calls Update once, so any
 * other active power expires in that same call before its flag is cleared. Coin-spinner and
 * heavens-coin pickups instead save coins, score and the current scene name to PlayerPrefs and
 * load another scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VCMPowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield;
    public VCMLevelManager theVCMLevelManager;
    public VCMScoreManager theVCMScoreManager;
    public VCMPlayerController theVCMPlayer;
    public CameraFollow theCamera;
    public VCMRPB theVCMRPB;

    public GameObject RadialProgressBar;

    public bool Coinx2Active;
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

    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;

    void Start()
    {
        // The bar is shown again only while a timed power is running.
        RadialProgressBar.SetActive(false);
    }

    void Update()
    {
        // The double-coin timer is paused during a revive, whereas the shields below are cancelled
        // outright.
        if (Coinx2Active == true && theVCMLevelManager.Reviving == false)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theVCMRPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theVCMRPB.Coinx2Power = false;

                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    // Refills the bar for the next use at ten units per second of length: a stored
                    // length of 8 gives 80, and the 10-second default gives 100.
                    theVCMRPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theVCMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        if (shieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theVCMRPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // Other scripts can tell the shield state from this tag. It is reapplied every frame
            // while the shield runs.
            theVCMPlayer.tag = "BlueShieldMode";

            // A revive ends the shield at once and restores the plain "Player" tag.
            if (theVCMLevelManager.Reviving == true)
            {
                playerBlueShield.SetActive(false);
                theVCMPlayer.tag = "Player";
                theVCMRPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theVCMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theVCMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theVCMPlayer.tag = "Player";
                theVCMRPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theVCMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theVCMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }
        if (goldenShieldPowerActive == true)
        {
            // The golden shield shares the blue shield's countdown and "BlueShieldLength" setting,
            // so the two use the same duration.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theVCMRPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            // When both shield flags are set in one Update pass, this branch runs last, so
            // "GodMood" is the tag that sticks.
            theVCMPlayer.tag = "GodMood";

            if (theVCMLevelManager.Reviving == true)
            {
                playerGoldenShield.SetActive(false);
                theVCMPlayer.tag = "Player";
                theVCMRPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theVCMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theVCMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theVCMPlayer.tag = "Player";
                theVCMRPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theVCMRPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theVCMRPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
    }
    public void Coinx2PowerUp(float x2CoinDuration)
    {
        // Only for these "LevelSelector" values does a pickup set the score manager's
        // sliderTrigger.
        if (PlayerPrefs.GetInt("LevelSelector") == 2 || PlayerPrefs.GetInt("LevelSelector") == 12)
        {
            theVCMScoreManager.sliderTrigger = true;
        }
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            // The stored length is in whole seconds. Without it the power lasts 10 seconds.
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theVCMRPB.Coinx2Power = true;
        // With both shield timers at zero, the Update call below takes any active shield through
        // its expiry branch, hiding it and resetting the tag, before the flags are cleared.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            theVCMScoreManager.sliderTrigger = true;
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
        theVCMRPB.ShieldPower = true;
        // Coinx2Active is still true here, so the zero timer makes the Update call end double
        // coins (unless a revive is pausing them). A golden shield is not expired that way,
        // because its countdown was just refilled, so it is hidden by hand afterwards.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theVCMRPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        if (PlayerPrefs.GetInt("LevelSelector") == 4 || PlayerPrefs.GetInt("LevelSelector") == 9 || PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            theVCMScoreManager.sliderTrigger = true;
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
        theVCMRPB.GoldenShieldPower = true;
        // Double coins expire in the Update call below. A running blue shield does not, because it
        // shares the refilled countdown, so it is hidden by hand after that call.
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theVCMRPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // GetInt returns 0 for a missing key, so the first activation stores 1.
        PlayerPrefs.SetInt("ActivatedCoinSpinner", PlayerPrefs.GetInt("ActivatedCoinSpinner") + 1);
        // The run's coins and score are saved before the scene changes. This lets another scene
        // restore them, and "SentFromScene" records which scene to return to.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theVCMLevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theVCMScoreManager.scoreCount);
        string sceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", sceneName);
        // Loading the scene ends this one, so the run continues in "Moon".
        SceneManager.LoadScene("Moon");
    }

    public void HeavensCoinPowerUp(float heavensCoinDuration)
    {
        // This counter goes up the same way as the coin-spinner one, but under its own key.
        PlayerPrefs.SetInt("ActivatedHeavensCoin", PlayerPrefs.GetInt("ActivatedHeavensCoin") + 1);
        PlayerPrefs.SetInt("Level3TempoCoinCount", theVCMLevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theVCMScoreManager.scoreCount);
        string sceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", sceneName);
        // Uses the same save-and-leave steps as the coin spinner, with "Unicorn" as the target
        // scene.
        SceneManager.LoadScene("Unicorn");
    }
}
