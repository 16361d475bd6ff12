/*
 * Runs the timed power-ups: double coins, blue shield, golden shield and magnet. It also handles
 * the coin spinner, which leaves the scene. Pickup code calls the public methods to set a
 * countdown and a flag. Update then lowers each countdown every frame. While a power-up lasts,
 * Update keeps the player's tag, its shield visuals and Level9RPB's flags in line, and undoes all
 * of them when the countdown runs out. Shield pickups also raise nineScoreManager's slider step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9PowerUpManager : MonoBehaviour
{
    public GameObject MagnetField;
    public bool boughtGoldenShield;

    public Level9LevelManager theLevel9LevelManager;
    public Level9PlayerController theLevel9Player;
    public nineScoreManager thenineScoreManager;
    public CameraFollow theCamera;
    public Level9RPB theLevel9RPB;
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

    // Start is called before the first frame update
    void Start()
    {
       RadialProgressBar.SetActive(false); 
    }

    // Update is called once per frame
    void Update()
    {
        // When the timer expires, the bar amount is reset to the full length times ten, for
        // example 80 for a DoubleCoinLength of 8. The bar then starts full on its next use.
        if (Coinx2Active)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9RPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel9RPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                    theLevel9RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                else
                    theLevel9RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
            }
        }

        // While the shield is active, the player's tag becomes "BlueShieldMode" every frame. A
        // revive cancels the shield at once, before the timer is checked.
        if (shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            theLevel9Player.tag = "BlueShieldMode";
            if (theLevel9LevelManager.Reviving)
            {
                playerBlueShield.SetActive(false);
                theLevel9Player.tag = "Player";
                theLevel9RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                    theLevel9RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                else
                    theLevel9RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel9Player.tag = "Player";
                theLevel9RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                    theLevel9RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                else
                    theLevel9RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

        }

        // The golden shield uses the same NormalShieldCountdown and BlueShieldLength as the blue
        // shield, and sets the tag "GodMood".
        if (goldenShieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel9Player.tag = "GodMood";
            if (theLevel9LevelManager.Reviving)
            {
                playerGoldenShield.SetActive(false);
                theLevel9Player.tag = "Player";
                theLevel9RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                    theLevel9RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                else
                    theLevel9RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel9Player.tag = "Player";
                theLevel9RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                    theLevel9RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                else
                    theLevel9RPB.currentAmount = 100;
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }

        else if (coinSpinnerPowerActive)
        {

        }

        else if (magnetPowerActive)
        {
            // The magnet sits in an else-if chain after the golden shield, so its timer only ticks
            // on frames when the golden shield is not active.
            MagnetCountdown -= Time.deltaTime;
            MagnetField.gameObject.SetActive(true);
            if (MagnetCountdown <= 0)
            {
                MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
            
        }
    }

    /// <summary>
    /// The length comes from the saved "DoubleCoinLength" in seconds, or 10 if none is saved.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration)
    {
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        else
            x2CoinCountdown = 10;
        RadialProgressBar.SetActive(true);
        theLevel9RPB.Coinx2Power = true;
        // Zeroing the shield timer and then running Update once makes any active shield reach its
        // expiry branch now. That restores the "Player" tag and hides the visuals before the flags
        // are cleared.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        this.Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        // Each blue shield pickup also moves the score manager's progress track forward one step.
        thenineScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        else
            NormalShieldCountdown = 10;
        RadialProgressBar.SetActive(true);
        theLevel9RPB.ShieldPower = true;
        // Setting x2CoinCountdown to zero and then running Update expires any active double-coins
        // effect. The golden shield is then switched off by hand.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        this.Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel9RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        // A golden shield also moves the progress track forward one step.
        thenineScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        else
            NormalShieldCountdown = 10;
        RadialProgressBar.SetActive(true);
        theLevel9RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        // Calling Update here expires any active double coins. The blue shield is cleared after
        // this call.
        this.Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel9RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        // The magnet is the only timed power-up here that uses the duration it is given.
        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {
        // The counter only goes up from 0, 1 or 2, so it stops at 3. Any value of 1 or more makes
        // nineScoreManager.Start restore the saved score.
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if(ActivationCoinSpinner == 2)
        {
            ActivationCoinSpinner += 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if(ActivationCoinSpinner == 1)
        {
            ActivationCoinSpinner += 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
         else if(ActivationCoinSpinner == 0)
        {
            ActivationCoinSpinner += 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        // Coins, score and the current scene name are saved before "Moon" loads, so the level can
        // be restored when play returns to it.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel9LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thenineScoreManager.scoreCount);
        string SendFromScene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", SendFromScene);
        SceneManager.LoadScene("Moon");
    }
}
