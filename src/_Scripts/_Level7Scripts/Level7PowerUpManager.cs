using UnityEngine;
using UnityEngine.SceneManagement;

public class Level7PowerUpManager : MonoBehaviour
{
    //This holds the code that deals with a the level7 powerup activations
    //If a type of power up is chosen, the corresponding picture on the radial
    //progress bar will be shown.

    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level7LevelManager theLevel7LevelManager;
    public Level7PlayerController theLevel7Player;
    public sevenScoreManager thesevenScoreManager;
    public CameraFollow theCamera;
    public Level7RPB theLevel7RPB;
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
    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;
    public int ActivationCoinSpinner;

    void Start()
    {
        RadialProgressBar.SetActive(false);
    }

    /// <summary>
    /// Each branch runs every frame and counts its timer down in seconds. A branch ends itself by
    /// clearing its flag, so later frames skip it.
    /// </summary>
    void Update()
    {
        //When the double coin power up is activated, the radial progres bar and picture will show
        //That is the only power up that does not NEED the radial progress bar to work, but with the
        //way it was implemented, the radial progress bar had to be activated to get the
        //double coin to work, this was due to the countdown variable, it worked better when
        //the radial progress bar was used.
        if (Coinx2Active)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel7RPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel7RPB.Coinx2Power = false;
                // Refills the bar for the next power up. The value is the stored BlueShieldLength
                // times 10, e.g. 15 gives 150; with no key it is 100, matching the default length
                // of 10.
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel7RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel7RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }
        //When the spikeShield power up is activated, the radial progres bar and picture will also show
        //It showed because the radial progress bar when resetting the values after
        //the spike shield has expired uses the countdown variable, and if the
        //variable was not being used, the radial progress bar would not be reset
        //to show the full radial progress bar image ONLY IF the colors were combined
        //with the opacity evenly. So the bar is reset to its orginal point for all
        //power ups.
        if (shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel7RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // Unity throws if a tag is not in the project's tag list, so "BlueShieldMode" and
            // "GodMood" must exist there. The tag is set again every frame while the shield lasts.
            theLevel7Player.tag = "BlueShieldMode";

            //If the player has revived, everything will reset so that a new shield could be implemented
            if (theLevel7LevelManager.Reviving)
            {
                playerBlueShield.SetActive(false);
                theLevel7Player.tag = "Player";
                theLevel7RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel7RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel7RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel7Player.tag = "Player";
                theLevel7RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel7RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel7RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }
        //When the goldenShield power up is activated, the radial progres bar and picture will also show
        //It showed because the radial progress bar when resetting the values after
        //the goldie shield has expired uses the countdown variable, and if the
        //variable was not being used, the radial progress bar would not be reset
        //to show the full radial progress bar image ONLY IF the colors were combined
        //with the opacity evenly. So the bar is reset to its orginal point for all
        //power ups.
        if (goldenShieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel7RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel7Player.tag = "GodMood";
            if (theLevel7LevelManager.Reviving)
            {
                playerGoldenShield.SetActive(false);
                theLevel7Player.tag = "Player";
                theLevel7RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel7RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel7RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel7Player.tag = "Player";
                theLevel7RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel7RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel7RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }

        //If the magnet is activated, the radial progress bar will not show
        //because the magnet has a small picture apart from the radial bar
        //that shows which power up was activated, therefore the radial progress
        //bar doesnt need to show
        //While the magnet is active and the coin spinner is not, the magnet field
        //will show until the magnet countdown runs out.
        else if (!coinSpinnerPowerActive && magnetPowerActive)
        {
            MagnetCountdown -= Time.deltaTime;
            this.MagnetField.gameObject.SetActive(true);
            if (MagnetCountdown <= 0)
            {
                this.MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
        }
    }

    #region PowerUps Methods
    //Each method holds what happens when a power up is activated
    //It is held in this script because each power up has to do the same
    //thing after it is activate, do it once, and stop.
    public void Coinx2PowerUp(float x2CoinDuration)
    {
        // The length comes from the stored DoubleCoinLength in seconds, or 10 when unset.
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
        theLevel7RPB.Coinx2Power = true;
        // Zeroing the shield timers before calling Update makes an active shield take its expiry
        // path in this call. That path hides it, restores the "Player" tag and refills the bar.
        // The flags are cleared only afterwards, because clearing them first would skip that
        // cleanup.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        thesevenScoreManager.sliderTrigger = true;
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
        theLevel7RPB.ShieldPower = true;
        // Zeroing x2CoinCountdown before Update lets a running double coin expire through its own
        // branch in this call. The golden shield is then switched off by hand below.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel7RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        thesevenScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel7RPB.GoldenShieldPower = true;
        // A running double coin expires inside the Update call below, because its timer is now 0.
        // The blue shield is then switched off by hand.
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel7RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        // Unlike the other power ups, the magnet takes its length from the argument, in seconds.
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    { 
        // GetInt gives 0 for a missing key, so the first activation stores 1. The count goes 0, 1,
        // 2, 3 and then stays at 3. Values above 3 are left as they are.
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
        // Coins, score and this scene's name are saved before leaving, so the level can restore
        // them when it loads again. sevenScoreManager.Start reads the score back once the count is
        // 1 or more. LoadScene ends this scene, so nothing after it should depend on this object.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel7LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thesevenScoreManager.scoreCount);
        string sceneTempo = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", sceneTempo);
        SceneManager.LoadScene("Moon");
    }
    #endregion
}
