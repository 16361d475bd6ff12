/*
 * Runs this level's timed power-ups: double coins, attack, a blue shield and a golden shield. Each
 * is counted down in seconds in Update and mirrored into Level10RPB flags and its currentAmount so
 * the radial bar can draw it. Each PowerUp method reads its length from PlayerPrefs, or uses 10
 * seconds. It then zeroes the other countdowns and calls Update once, so any running power-up
 * reaches its expiry branch and cleans up. Double coins and attack pause while the level manager
 * reports Reviving, while shields are switched off on revive. The coin spinner pickup saves
 * progress and loads another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level10PowerUpManager : MonoBehaviour {
    public GameObject MagnetField;
    public bool boughtGoldenShield;
    public Level10LevelManager theLevel10LevelManager;
    public Level10PlayerController theLevel10Player;
    public tenScoreManager thetenScoreManager;
    public CameraFollow theCamera;
    public Level10RPB theLevel10RPB;
    public GameObject RadialProgressBar;
    public bool Coinx2Active;
    public float x2CoinCountdown;
    public float NormalShieldCountdown;
    public float GoldenShieldCountdown;
    public float CoinSpinnerCountdown;
    public float MagnetCountdown;
    public float ATKCountdown;
    public bool shieldPowerActive;
    public bool goldenShieldPowerActive;
    public bool coinSpinnerPowerActive;
    public bool magnetPowerActive;
    public bool ATKPowerActive;
    public int firstTrigger;
    public GameObject playerBlueShield;
    public GameObject playerGoldenShield;
    public int ActivationCoinSpinner;

    // Use this for initialization
    void Start() {
        // The bar stays hidden until a power-up starts; the PowerUp methods and Update switch it
        // back on.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        // Double coins take priority over attack: if both flags are set, only the double-coin
        // countdown moves. Neither branch runs during Reviving, which stops the countdown without
        // hiding the bar.
        if (Coinx2Active && theLevel10LevelManager.Reviving == false) {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel10RPB.Coinx2Power = true;
            if (x2CoinCountdown <= 0) {
                Coinx2Active = false;
                theLevel10RPB.Coinx2Power = false;
                // On expiry the bar is reset to full as the stored length times 10, so a 10-second
                // power-up gives 100, the same scale Level10RPB uses for division.
                if (PlayerPrefs.HasKey("DoubleCoinLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        } else if (ATKPowerActive && theLevel10LevelManager.Reviving == false) {
            ATKCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel10RPB.ATKPower = true;
            if (ATKCountdown <= 0) {
                ATKPowerActive = false;
                theLevel10RPB.ATKPower = false;
                if (PlayerPrefs.HasKey("ATKLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("ATKLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        // While the shield lasts, every frame re-enables the blue shield object and re-tags the
        // player, so both are restored each frame even if changed elsewhere.
        if (shieldPowerActive) {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel10RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            theLevel10Player.tag = "BlueShieldMode";
            // A revive ends the shield at once whatever time is left; the countdown check below
            // still runs and repeats the same cleanup if the time is also up.
            if (theLevel10LevelManager.Reviving == true) {
                playerBlueShield.SetActive(false);
                theLevel10Player.tag = "Player";
                theLevel10RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0) {
                playerBlueShield.SetActive(false);
                theLevel10Player.tag = "Player";
                theLevel10RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        // The golden shield counts down NormalShieldCountdown and resets the bar from the
        // BlueShieldLength key, so it shares timer and length with the blue shield.
        if (goldenShieldPowerActive) {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel10RPB.GoldenShieldPower = true;
            // The player keeps the "GodMood" tag only while this branch keeps setting it; both
            // exits below restore "Player".
            theLevel10Player.tag = "GodMood";
            playerGoldenShield.SetActive(true);
            if (theLevel10LevelManager.Reviving == true) {
                playerGoldenShield.SetActive(false);
                theLevel10Player.tag = "Player";
                theLevel10RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0) {
                playerGoldenShield.SetActive(false);
                theLevel10Player.tag = "Player";
                theLevel10RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength")) {
                    theLevel10RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                } else {
                    theLevel10RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        } else if (coinSpinnerPowerActive) {
        }
    }

    /// <summary>
    /// The duration comes from the stored DoubleCoinLength or 10 seconds, not from the argument.
    /// </summary>
    public void Coinx2PowerUp(float x2CoinDuration) {
        if (PlayerPrefs.HasKey("DoubleCoinLength")) {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        } else {
            x2CoinCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel10RPB.Coinx2Power = true;
        // Zeroing the other timers before Update makes a running shield or attack hit its <= 0
        // branch in that call, hiding its visuals and resetting the bar. That branch also hides
        // the bar again, and the next frame's Update shows it once Coinx2Active is seen.
        // Coinx2Active is set only after Update, so this call does not tick the new countdown.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
        ATKPowerActive = false;
        Coinx2Active = true;
    }

    public void ShieldPowerUp(float shieldDuration) {
        // The flag is set before Update so the shield branch runs in that call with the fresh
        // countdown and shows the blue shield at once.
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        } else {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel10RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;
        Update();
        ATKPowerActive = false;
        goldenShieldPowerActive = false;
        // Both shields share NormalShieldCountdown, which was just refilled, so a running golden
        // shield would not expire in Update; it is switched off by hand here.
        playerGoldenShield.SetActive(false);
        theLevel10RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }
    /// <summary>
    /// If double coins were running, Update takes that branch first with its zeroed timer and ends
    /// it, because it is checked before attack.
    /// </summary>
    public void ATKPowerUp(float ATKDuration) {
        ATKPowerActive = true;
        if (PlayerPrefs.HasKey("ATKLength")) {
            ATKCountdown = PlayerPrefs.GetInt("ATKLength");
        } else {
            ATKCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel10RPB.ATKPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        NormalShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        Coinx2Active = false;
        shieldPowerActive = false;
    }
    public void goldenShieldPowerUp(float goldenShieldDuration) {
        goldenShieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength")) {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        } else {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel10RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        ATKCountdown = 0;
        Update();
        ATKPowerActive = false;
        shieldPowerActive = false;
        // The blue shield shares the refilled timer too, so it would not expire in Update and is
        // hidden by hand.
        playerBlueShield.SetActive(false);
        theLevel10RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    /// <summary>
    /// Unlike the other power-ups, this takes its duration from the argument and only records the
    /// flag and countdown.
    /// </summary>
    public void magnetPowerUp(float magnetDuration) {
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;

    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration) {
        // Advances a stored counter by one per pickup, 0 to 1 to 2 to 3; at 3 or any other value
        // it is left unchanged. A missing key reads as 0.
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
        // Stores the current coin count, score and active scene name in PlayerPrefs before loading
        // the scene named Moon.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel10LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetenScoreManager.scoreCount);
        string fromscene = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", fromscene);
        SceneManager.LoadScene("Moon");
    }
}
