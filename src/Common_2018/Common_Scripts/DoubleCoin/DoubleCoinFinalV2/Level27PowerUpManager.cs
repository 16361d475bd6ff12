/*
 * Runs the timed power-ups of one level. Each frame, Update counts down the double-coin, blue
 * shield, golden shield and magnet timers, switches the shield objects and the player's tag, and
 * passes flags and refill values to Level27RPB. Each activation method fills a timer and sets its
 * flag, then calls Update once so that the power-up being replaced runs its expiry path, and only
 * then clears the replaced flags. The coin spinner and heavens coin power-ups work differently:
 * they raise a saved counter, save coins and score, and load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level27PowerUpManager : MonoBehaviour {
    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level27LevelManager theLevel27LevelManager;
    public Level27PlayerController theLevel27Player;
    public two27ScoreManager thetwo27ScoreManager;
    public CameraFollow theCamera;
    public Level27RPB theLevel27RPB;
    public GameObject RadialProgressBar;
    public bool Coinx2Active;
    /// <summary>
    /// Seconds left on double coins. Level27RPB reads this value and multiplies it by 10 to match
    /// the refill values it keeps in currentAmount.
    /// </summary>
    public float x2CoinCountdown;
    /// <summary>
    /// Both shields use this one timer, since the golden shield counts down this field too, so only
    /// one shield timer can run at a time.
    /// </summary>
    public float NormalShieldCountdown;
    public float GoldenShieldCountdown;
    public float CoinSpinnerCountdown;
    public float MagnetCountdown;
    public bool shieldPowerActive, goldenShieldPowerActive, coinSpinnerPowerActive, HeavensCoinsPowerActive, magnetPowerActive;
    public int firstTrigger;
    public int ActivationCoinSpinner;
    public int ActivationHeavensCoin;
    public GameObject playerBlueShield, playerGoldenShield;


    void Start() {
        // The bar stays hidden until a timed power-up turns it on, either in Update or in an
        // activation method.
        RadialProgressBar.SetActive(false);
        
    }

    void Update() {
        if (Coinx2Active) {
            x2CoinCountdown -= Time.deltaTime;
            // The bar is shown and Coinx2Power is raised on every frame, so they come back on even
            // if another branch turned them off the frame before.
            RadialProgressBar.SetActive(true);
            theLevel27RPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0) {
                Coinx2Active = false;
                theLevel27RPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                    // This refills the bar for the next use with the length in seconds times 10,
                    // the scale Level27RPB uses. For example, a stored length of 8 gives 80, and
                    // 100 matches the 10-second default.
                    theLevel27RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                } else {
                    theLevel27RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        if (shieldPowerActive) {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel27RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // Other scripts can tell the shield state from the player's tag, which goes back to
            // "Player" when the shield ends.
            theLevel27Player.tag = "BlueShieldMode";
            // A revive ends the shield at once, however much time is left.
            if (theLevel27LevelManager.Reviving) {
                playerBlueShield.SetActive(false);
                theLevel27Player.tag = "Player";
                theLevel27RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel27RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel27RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0) {
                playerBlueShield.SetActive(false);
                theLevel27Player.tag = "Player";
                theLevel27RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel27RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel27RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        if (goldenShieldPowerActive) {
            // The golden shield reuses NormalShieldCountdown and the BlueShieldLength key, so its
            // duration and bar refill are the same as the blue shield's.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel27RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            // This branch runs after the blue-shield branch, so if both flags are set in one pass,
            // "GodMood" is the tag that remains.
            theLevel27Player.tag = "GodMood";
            if (theLevel27LevelManager.Reviving) {
                playerGoldenShield.SetActive(false);
                theLevel27Player.tag = "Player";
                theLevel27RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel27RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel27RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0) {
                playerGoldenShield.SetActive(false);
                theLevel27Player.tag = "Player";
                theLevel27RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel27RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else {
                    theLevel27RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

        }
        // While coinSpinnerPowerActive is true, the magnet timer is frozen and the field stays as
        // it was.
        if(!coinSpinnerPowerActive) { //MagnetPowerUp
            if (magnetPowerActive) { 
                MagnetCountdown -= Time.deltaTime;
                MagnetField.gameObject.SetActive(true);
                if (MagnetCountdown <= 0) {
                    MagnetField.gameObject.SetActive(false);
                    magnetPowerActive = false;
                }
            }
        }
    }


    /// <summary>
    /// Replaces any shield with double coins. The duration comes from the DoubleCoinLength key and
    /// is 10 seconds if the key is absent.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration) { //Power Up for Coinx2
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength")) {
            x2CoinCountdown = (PlayerPrefs.GetInt("DoubleCoinLength"));
        } else {
            x2CoinCountdown = 10;
        }
        
        RadialProgressBar.SetActive(true);
        theLevel27RPB.Coinx2Power = true;
        // With the shield timer set to zero before the forced Update pass, any running shield
        // branch sees a countdown at or below zero and runs its teardown: the shield object goes
        // off, the tag returns to "Player" and the bar is refilled.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        // The flags are cleared only after the pass, because clearing them first would skip those
        // teardown branches.
        goldenShieldPowerActive = false;
        shieldPowerActive = false;

    }

    /// <summary>
    /// Replaces double coins and the golden shield, and sets sliderTrigger on the score manager.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration) { //Power Up for Shield (Invincibility)
        thetwo27ScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        } else {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel27RPB.ShieldPower = true;
        // With x2CoinCountdown at 0, the forced Update ends double coins through its normal expiry
        // path.
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        // The golden shield reads NormalShieldCountdown, which was just refilled, so it does not
        // expire in that pass and is switched off here directly.
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel27RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }
    /// <summary>
    /// Golden counterpart of ShieldPowerUp with the same BlueShieldLength duration. It cancels
    /// double coins and the blue shield.
    /// </summary>
    public void goldenShieldPowerUp(float goldenShieldDuration) {
        goldenShieldPowerActive = true;
        thetwo27ScoreManager.sliderTrigger = true;
            if (PlayerPrefs.HasKey("BlueShieldLength"))
            {
                NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
            }
            else {
                NormalShieldCountdown = 10;
            }
        RadialProgressBar.SetActive(true);
        theLevel27RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        Update();
        // The blue shield uses the same refilled countdown, so it survives the Update pass and is
        // turned off here directly.
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel27RPB.ShieldPower = false;
        Coinx2Active = false;

    }

    /// <summary>
    /// The magnet takes its duration from the argument, and it leaves the bar and the other
    /// power-ups alone.
    /// </summary>
    public void magnetPowerUp(float magnetDuration) {
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;
    }

    /// <summary>
    /// Leaves the level. The activation counter goes 0→1→2→3 and stays unchanged once it is 3 or
    /// more; then coins, score and the current scene name are saved and the "Moon" scene is loaded.
    /// </summary>
    public void coinSpinnerPowerUp(float coinSpinnerDuration) {
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (ActivationCoinSpinner == 2) {
            ActivationCoinSpinner = 3;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        } else if (ActivationCoinSpinner == 1) {
            ActivationCoinSpinner = 2;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        else if (ActivationCoinSpinner == 0) {
            ActivationCoinSpinner = 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        // two27ScoreManager.Start reads Level3TempoScoreCount back when an activation counter is
        // at least 1, so the score carries over when this scene loads again.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel27LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo27ScoreManager.scoreCount);
        string currentLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", currentLevel);
        SceneManager.LoadScene("Moon");
    }

    /// <summary>
    /// Follows the same pattern as coinSpinnerPowerUp, but counts up to 6 and loads the "Unicorn"
    /// scene.
    /// </summary>
    public void HeavensCoinPowerUp(float heavensCoinDuration) {
        ActivationHeavensCoin = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        if (ActivationHeavensCoin == 5) {
            ActivationHeavensCoin = 6;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 4) {
            ActivationHeavensCoin = 5;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }else if (ActivationHeavensCoin == 3) {
            ActivationHeavensCoin = 4;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 2) {
            ActivationHeavensCoin = 3;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        else if (ActivationHeavensCoin == 1) {
            ActivationHeavensCoin = 2;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 0) {
            ActivationHeavensCoin = 1;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel27LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo27ScoreManager.scoreCount);
        string currentLevel = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", currentLevel);
        SceneManager.LoadScene("Unicorn");
    }
}
