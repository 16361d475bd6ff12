/*
 * Runs the timed power-ups of this level: double coins, the blue shield and the golden shield,
 * plus a coin spinner that leaves the scene. Each start method sets its countdown from
 * PlayerPrefs, or 10 seconds if nothing is stored. It then zeroes the other timers, calls Update
 * once so any running power-up either ends or refreshes, and clears the other flags by hand. While
 * a power-up runs, Update keeps the radial bar shown and sets the matching flag on Level8RPB. For
 * shields it also shows the shield object and swaps the player tag, and on expiry or revive it
 * undoes all of that and resets the bar amount.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level8PowerUpManager : MonoBehaviour
{
    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level8LevelManager theLevel8LevelManager;
    public Level8PlayerController theLevel8Player;
    public eightScoreManager theeightScoreManager;
    public CameraFollow theCamera;
    public Level8RPB theLevel8RPB;
    public GameObject RadialProgressBar;
    public bool Coinx2Active;
    /// <summary>
    /// Seconds of double coins left; Level8RPB reads this value times 10 to fill the bar.
    /// </summary>
    public float x2CoinCountdown;
    /// <summary>
    /// Seconds left on whichever shield is running; both the blue and the golden shield count this
    /// one timer down.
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
    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;
    public int ActivationCoinSpinner;

    void Start()
    {
        // Hidden until a power-up starts; each active block of Update shows it again every frame.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The three blocks run in this order. When a start method calls Update, a later block can
        // re-show the bar or re-tag the player after an earlier block has ended its power-up.
        if(Coinx2Active)
        {
            x2CoinCountdown -= Time.deltaTime;
           
            RadialProgressBar.SetActive(true);
            theLevel8RPB.Coinx2Power = true;
            if(x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel8RPB.Coinx2Power = false;
                // Resets the bar to full for the next pickup: the length in seconds times 10, so a
                // stored 8 gives 80, or 100 when no length is stored.
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel8RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theLevel8RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        if(shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel8RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // Re-applied every frame for as long as the shield lasts.
            theLevel8Player.tag = "BlueShieldMode";
            // A revive ends the blue shield at once, whatever time is left; if the countdown also
            // ran out this frame, the block below repeats the same teardown.
            if(theLevel8LevelManager.Reviving)
            {
                playerBlueShield.SetActive(false);
                theLevel8Player.tag = "Player";
                theLevel8RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel8RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel8RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if(NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel8Player.tag = "Player";
                theLevel8RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel8RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel8RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        // The golden shield runs on NormalShieldCountdown and the BlueShieldLength setting, the
        // same timer and length as the blue shield.
        if (goldenShieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel8RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            // This block runs after the blue one, so its tag wins in any Update where both shield
            // flags are set.
            theLevel8Player.tag = "GodMood";
            if (theLevel8LevelManager.Reviving)
            {
                playerGoldenShield.SetActive(false);
                theLevel8Player.tag = "Player";
                theLevel8RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel8RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel8RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel8Player.tag = "Player";
                theLevel8RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel8RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel8RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
    }

    /// <summary>
    /// Starts double coins for the stored DoubleCoinLength seconds, or 10 if none is stored.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration)
    {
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
        theLevel8RPB.Coinx2Power = true;
        // With the shared shield timer at zero, the Update call below finds any running blue or
        // golden shield expired. It tears that shield down, hiding it and resetting the tag and
        // bar amount, before the flags are cleared.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    /// <summary>
    /// Starts the blue shield for BlueShieldLength seconds, or 10, and sets sliderTrigger on the
    /// score manager.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration)
    {
        theeightScoreManager.sliderTrigger = true;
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
        theLevel8RPB.ShieldPower = true;
        // Zeroing the double-coin timer lets the Update call end double coins; the blue block then
        // shows the bar again for the shield.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        // A running golden shield is not ended by that Update, because the shared timer was just
        // refilled, so its object and bar flag are turned off here.
        playerGoldenShield.SetActive(false);
        theLevel8RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }
    /// <summary>
    /// Starts the golden shield with the same stored length as the blue one and ends double coins
    /// the same way.
    /// </summary>
    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        theeightScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel8RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        Update();
        // The Update call ran the blue block with a full timer, so a running blue shield is
        // switched off here instead; the golden block ran after it and left the player tagged
        // GodMood.
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel8RPB.ShieldPower = false;
        Coinx2Active = false;
    }
    /// <summary>
    /// Counts uses in ActivatedCoinSpinner, stepping 0 to 1 to 2 to 3. A missing key reads as 0,
    /// and at 3 or any other value the stored count is left unchanged.
    /// </summary>
    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if(ActivationCoinSpinner == 2)
        {
            ActivationCoinSpinner = 3;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if (ActivationCoinSpinner == 1)
        {
            ActivationCoinSpinner = 2;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if(ActivationCoinSpinner == 0)
        {
            ActivationCoinSpinner = 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        

        
        // Stores the current coins and score, and the scene name under SentFromScene, before
        // loading the Moon scene, which replaces this scene and its running timers.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel8LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theeightScoreManager.scoreCount);
        string FromSceneToMoon = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", FromSceneToMoon);
        SceneManager.LoadScene("Moon");
    }
}
