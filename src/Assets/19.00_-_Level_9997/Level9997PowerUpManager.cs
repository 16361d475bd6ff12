/*
 * Runs the timed power-ups of a level: double coins, a blue shield and a golden shield each count
 * down in Update and show the radial progress bar. When one ends, the bar's currentAmount is reset
 * to ten times the stored length. Starting a power-up zeroes or clears the others and calls Update
 * at once, so a running effect goes through its end-of-power cleanup in that same call. The coin
 * spinner and heavens coin power-ups instead raise a counter in PlayerPrefs, save the current
 * coins, score and scene name, and load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level9997PowerUpManager : MonoBehaviour
{
    //***ALL OF THESE RELATES TO THE Level9997 IN OTHER SCRIPTS***
    public bool boughtGoldenShield;
    public Level9997LevelManager theLevel9997LevelManager;
    public endless9997ScoreManager theendless9997ScoreManager;
    public Level9997PlayerController theLevel9997Player;
    public CameraFollow theCamera;
    public Level9997RPB theLevel9997RPB;
    public GameObject RadialProgressBar;
    public bool Coinx2Active;
    /// <summary>
    /// Countdowns are in seconds: lengths read from PlayerPrefs are whole seconds, and 10 seconds
    /// is used when no key is stored.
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
    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;
    // Use this for initialization

    //***ALL OF THESE RELATES TO THE Level9997 IN OTHER SCRIPTS***
    void Start() {
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        if (Coinx2Active) {
            // Double coins pause while the level manager is reviving, so the timer neither falls
            // nor expires until reviving ends.
            if (theLevel9997LevelManager.Reviving == false) {
                x2CoinCountdown -= Time.deltaTime;                
                RadialProgressBar.SetActive(true);
                theLevel9997RPB.Coinx2Power = true;

                if (x2CoinCountdown <= 0) {
                    Coinx2Active = false;
                    theLevel9997RPB.Coinx2Power = false;
                    if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                        // The bar is refilled to ten times the length in seconds, so a stored
                        // DoubleCoinLength of 8 gives 80 and the default 10 seconds gives 100.
                        theLevel9997RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength") * 10);
                    } else {
                        theLevel9997RPB.currentAmount = 100f;
                    }
                    RadialProgressBar.SetActive(false);                 
                }
            } 
        }

        if (shieldPowerActive) {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9997RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // The player's tag is set every frame while the shield lasts and is put back to Player
            // when it ends.
            theLevel9997Player.tag = "BlueShieldMode";
            // Unlike double coins, a revive ends the shield at once instead of pausing it, and the
            // shield timer keeps running during revives.
            if (theLevel9997LevelManager.Reviving) {
                playerBlueShield.SetActive(false);
                theLevel9997Player.tag = "Player";
                theLevel9997RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel9997RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                } else {
                    theLevel9997RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0) {
                playerBlueShield.SetActive(false);
                theLevel9997Player.tag = "Player";
                theLevel9997RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel9997RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                } else {
                    theLevel9997RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        } 

        if (goldenShieldPowerActive) {
            // The golden shield shares NormalShieldCountdown and the BlueShieldLength pref with
            // the blue shield, and GoldenShieldCountdown is not read here.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel9997RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel9997Player.tag = "GodMood";
            if (theLevel9997LevelManager.Reviving) {
                playerGoldenShield.SetActive(false);
                theLevel9997Player.tag = "Player";
                theLevel9997RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel9997RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                } else {
                    theLevel9997RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0) {
                playerGoldenShield.SetActive(false);
                theLevel9997Player.tag = "Player";
                theLevel9997RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel9997RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                } else {
                    theLevel9997RPB.currentAmount = 100f;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        } else if (coinSpinnerPowerActive) {
        }
    }

    public void Coinx2PowerUp(float x2CoinDuration) {
        Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength")) {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        } else {
            x2CoinCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel9997RPB.Coinx2Power = true;
        // Zeroing the shield countdowns before calling Update makes an active shield reach its
        // expiry branch in that call, which hides it and sets the tag back to Player; the flags
        // are then cleared so it does not run again.
        NormalShieldCountdown = 0f;
        GoldenShieldCountdown = 0f;
        // This call also takes one frame's deltaTime off the fresh double-coin countdown.
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }

    public void ShieldPowerUp(float shieldDuration) {
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        } else {
            NormalShieldCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel9997RPB.ShieldPower = true;
        // Zeroing x2CoinCountdown lets the following Update end double coins through its normal
        // expiry path. While reviving, that branch is skipped and Coinx2Active is simply set to
        // false below.
        x2CoinCountdown = 0f;
        GoldenShieldCountdown = 0f;
        Update();
        goldenShieldPowerActive = false;
        // The golden shield counts down NormalShieldCountdown, which was just refilled, so Update
        // does not end it and it is switched off here directly.
        playerGoldenShield.SetActive(false);
        theLevel9997RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration) {
        goldenShieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        } else {
            NormalShieldCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel9997RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0f;
        Update();
        // A running blue shield likewise sees the refilled NormalShieldCountdown in Update, so it
        // is turned off by hand after the call.
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel9997RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration) {
        // The counter goes from 0 to 1 to 2 to 3 and then stops at 3. Any other stored value is
        // left unchanged, and a missing key reads as 0.
        ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
        if (ActivationCoinSpinner == 2) {
            ActivationCoinSpinner = 3;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        } else if (ActivationCoinSpinner == 1) {
            ActivationCoinSpinner = 2;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        } else if (ActivationCoinSpinner == 0) {
            ActivationCoinSpinner = 1;
            PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
        }
        // Coins and score are stored before the scene change. A score manager that finds
        // ActivatedHeavensCoin at least 1 resumes its score from Level3TempoScoreCount.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel9997LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theendless9997ScoreManager.scoreCount);
        string sceneName = SceneManager.GetActiveScene().name;
        // The active scene's name is stored under SentFromScene before the load replaces the
        // scene.
        PlayerPrefs.SetString("SentFromScene", sceneName);
        SceneManager.LoadScene("Moon");
    }

    public void HeavensCoinPowerUp(float heavensCoinDuration) {
        ActivationHeavensCoin = PlayerPrefs.GetInt("ActivatedHeavensCoin");
        // The count works like the coin spinner counter but is capped at 6: 0 becomes 1 and so on
        // up to 6, after which the value stays.
        if (ActivationHeavensCoin == 5) {
            ActivationHeavensCoin = 6;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 4) {
            ActivationHeavensCoin = 5;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 3) {
            ActivationHeavensCoin = 4;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 2) {
            ActivationHeavensCoin = 3;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 1) {
            ActivationHeavensCoin = 2;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        } else if (ActivationHeavensCoin == 0) {
            ActivationHeavensCoin = 1;
            PlayerPrefs.SetInt("ActivatedHeavensCoin", ActivationHeavensCoin);
        }
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel9997LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", theendless9997ScoreManager.scoreCount);
        string sceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", sceneName);
        SceneManager.LoadScene("Unicorn");
    }
}
