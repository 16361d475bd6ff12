/*
 * Runs timed power-ups for the player in this level. Pickup code calls one of the PowerUp methods,
 * which sets an active flag and a countdown. Update then ticks each active countdown by frame
 * time, keeps the shield object, player tag and radial progress bar in step, and tears them down
 * at zero. The blue shield, golden shield and double-coin effects share one radial bar and cancel
 * each other when a new one starts, while the magnet runs on its own countdown. Setting the coin
 * spinner flag saves the coin count and leaves for another scene on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level6PowerUpManager : MonoBehaviour
{
    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level6LevelManager theLevel6LevelManager;
    public Level6PlayerController theLevel6Player;
    public sixScoreManager thesixScoreManager;
    public CameraFollow theCamera;
    public Level6RPB theLevel6RPB;
    public GameObject RadialProgressBar;

    /// <summary>
    /// The countdowns below are in seconds and are decremented by Time.deltaTime in Update, so each
    /// effect ends on the first frame its countdown reaches zero or below.
    /// </summary>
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
    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;

    public int ActivationCoinSpinner;
    // Start is called before the first frame update
    void Start()
    {
        // The bar starts hidden and is shown only while a timed effect runs.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if(Coinx2Active)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel6RPB.Coinx2Power = true;
            if(x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel6RPB.Coinx2Power = false;
                // This resets the bar to ten times the stored duration so it starts full next
                // time. For example, a DoubleCoinLength of 8 gives an 8-second effect and a bar
                // value of 80, and with no key the 10-second default maps to 100.
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel6RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength")) * 10;
                }
                else
                {
                    theLevel6RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        if(shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel6RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // The tag is reapplied on every frame the shield is on, so the shield state is carried
            // by the player's tag as well as by the visible shield object.
            theLevel6Player.tag = "BlueShieldMode";

            // A revive ends the shield at once, however much time is left, using the same teardown
            // as normal expiry.
            if (theLevel6LevelManager.Reviving)
            {
                playerBlueShield.SetActive(false);
                theLevel6Player.tag = "Player";
                theLevel6RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel6RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel6RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel6Player.tag = "Player";
                theLevel6RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel6RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel6RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        // The golden shield counts down NormalShieldCountdown and sizes its bar from the
        // BlueShieldLength key, so it runs for the same length as a blue shield.
        if (goldenShieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel6RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel6Player.tag = "GodMood";

            if (theLevel6LevelManager.Reviving)
            {
                playerGoldenShield.SetActive(false);
                theLevel6Player.tag = "Player";
                theLevel6RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel6RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel6RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel6Player.tag = "Player";
                theLevel6RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel6RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel6RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }

        // While this flag is set, the current coin count is saved under Level3TempoCoinCount and
        // the Moon scene loads. Because of the else, the magnet does not tick on that frame.
        if (coinSpinnerPowerActive)
        {
            PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel6LevelManager.coinCount);
            SceneManager.LoadScene("Moon");
        }
        else if (magnetPowerActive)
        {
            MagnetCountdown -= Time.deltaTime;
            // The magnet field object stays active for as long as its countdown is positive.
            this.MagnetField.gameObject.SetActive(true);
            if (MagnetCountdown <= 0)
            {
                this.MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
        }
    }

    /// <summary>
    /// The length comes from the DoubleCoinLength key, or 10 seconds when the key is absent.
    /// Starting the effect zeroes both shield countdowns and clears both shield flags.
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
        theLevel6RPB.Coinx2Power = true;
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        // The shield countdown was zeroed just before this call, so an active shield runs its
        // expiry branch here, hiding its object and restoring the Player tag, before the flags
        // below are cleared.
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        
        thesixScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            // The length is read from BlueShieldLength, or 10 seconds without the key; the bar's
            // full value is ten times this.
            NormalShieldCountdown = (PlayerPrefs.GetInt("BlueShieldLength"));
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel6RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        // Zeroing x2CoinCountdown first makes this call end an active double-coin effect. The
        // golden shield's countdown was just refilled, so it does not time out here and is
        // switched off by hand below.
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel6RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        
        goldenShieldPowerActive = true;
        thesixScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = (PlayerPrefs.GetInt("BlueShieldLength"));
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel6RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        // As in ShieldPowerUp, this call ends an active double-coin effect. An active blue shield
        // shares the refilled countdown, so it is turned off explicitly afterwards.
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel6RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        // The magnet uses the passed duration directly and leaves the shared bar and the other
        // effects untouched.
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
    }
}
