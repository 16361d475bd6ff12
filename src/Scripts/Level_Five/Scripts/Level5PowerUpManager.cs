/*
 * Runs the level-five power-up timers. Pickup methods set an active flag and a countdown, and
 * Update counts each active countdown down by Time.deltaTime, switching the radial progress bar,
 * blue shield object, magnet field and player tag on and off. The double-coin, blue-shield and
 * golden-shield pickups each zero the other two countdowns and clear their flags, leaving one of
 * the three active. The coin-spinner pickup saves a counter, the coin and score counts and the
 * current scene name to PlayerPrefs, then loads the "Moon" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level5PowerUpManager : MonoBehaviour {
    public GameObject MagnetField;
    public bool boughtGoldenShield;

    public Level5LevelManager theLevel5LevelManager;
    public Level5PlayerController theLevel5Player;
    public fiveScoreManager thefiveScoreManager;
    public CameraFollow theCamera;
    public Level5RPB theLevel5RPB;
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


    public int ActivationCoinSpinner;

    void Start () {
        RadialProgressBar.SetActive(false);
    }

    void Update () {

            
            // The progress bar's reset value is ten times the stored length: a DoubleCoinLength of
            // 8 gives an 8-second countdown in Coinx2PowerUp and resets currentAmount to 80 here,
            // and a missing key gives 10 seconds and 100.
            if(Coinx2Active == true){
                x2CoinCountdown -= Time.deltaTime;
                RadialProgressBar.SetActive(true);
                theLevel5RPB.Coinx2Power = true;
                if(x2CoinCountdown <= 0){
                    Coinx2Active = false;
                    theLevel5RPB.Coinx2Power = false;
                    if(PlayerPrefs.HasKey("DoubleCoinLength")){
                        theLevel5RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") *10;
                    } else {
                        theLevel5RPB.currentAmount = 100;
                    }
                    RadialProgressBar.SetActive(false);
                }
            }

            // The shield sets the player tag to "BlueShieldMode" every frame, which makes
            // OnTriggerEnter2D ignore "KILL" triggers; a revive in progress ends the shield at
            // once, the same way expiry does.
            if(shieldPowerActive == true){
                
                    NormalShieldCountdown -= Time.deltaTime;
                    RadialProgressBar.SetActive(true);
                    theLevel5RPB.ShieldPower = true;
                    playerBlueShield.SetActive(true);
                    theLevel5Player.tag = "BlueShieldMode";
                    if(theLevel5LevelManager.Reviving == true){
                        playerBlueShield.SetActive(false);
                        theLevel5Player.tag = "Player";
                        theLevel5RPB.ShieldPower = false;
                        if(PlayerPrefs.HasKey("BlueShieldLength")){
                        theLevel5RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                        } else {
                        theLevel5RPB.currentAmount = 100;
                        }
                        RadialProgressBar.SetActive(false);
                        shieldPowerActive = false;
                    }

                    if(NormalShieldCountdown <= 0){
                        playerBlueShield.SetActive(false);
                        theLevel5Player.tag = "Player";
                        theLevel5RPB.ShieldPower = false;
                        if(PlayerPrefs.HasKey("BlueShieldLength")){
                        theLevel5RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                        } else {
                        theLevel5RPB.currentAmount = 100;
                        }
                        RadialProgressBar.SetActive(false);
                        shieldPowerActive = false;
                    }
            }
            // While the spinner flag is set, every frame saves the coin count and loads "Moon",
            // and the magnet branch is skipped because it is an else-if.
            if(coinSpinnerPowerActive == true){
            PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel5LevelManager.coinCount);
            SceneManager.LoadScene("Moon");
            } else if(magnetPowerActive == true){
                MagnetCountdown -= Time.deltaTime;
                MagnetField.gameObject.SetActive(true);
            if(MagnetCountdown <= 0){
                MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
            }
    }

    public void Coinx2PowerUp(float x2CoinDuration){
        Coinx2Active = true;
            if(PlayerPrefs.HasKey("DoubleCoinLength")){
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
            } else {
            x2CoinCountdown = 10;
            }
        RadialProgressBar.SetActive(true);
        theLevel5RPB.Coinx2Power = true;
        // Zeroing the other countdowns and then calling Update runs their expiry branches right
        // away. A blue shield being replaced therefore hides its shield object, resets the tag to
        // "Player" and resets the bar amount before its flag is cleared below.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;

    }

    public void ShieldPowerUp(float shieldDuration){
        thefiveScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
            if(PlayerPrefs.HasKey("BlueShieldLength")){
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
            } else {
            NormalShieldCountdown = 10;
            }
        RadialProgressBar.SetActive(true);
        theLevel5RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        Coinx2Active = false;
    }

    public void goldenShieldPowerUp(float goldenShieldDuration){
        goldenShieldPowerActive = true;
        GoldenShieldCountdown = goldenShieldDuration;
        RadialProgressBar.SetActive(true);
        theLevel5RPB.goldenShieldPower = true;
        NormalShieldCountdown = 0;
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        Coinx2Active = false;
    }

     public void magnetPowerUp(float magnetDuration){
        magnetPowerActive = true;
        MagnetCountdown = magnetDuration;
     }
     public void coinSpinnerPowerUp(float coinSpinnerDuration){
     // Counts spinner pickups in PlayerPrefs: 0 (or a missing key) becomes 1, then 2, then 3; a
     // value of 3 or above is left unchanged.
     ActivationCoinSpinner = PlayerPrefs.GetInt("ActivatedCoinSpinner");
     if(ActivationCoinSpinner == 2){
        ActivationCoinSpinner = 3;
        PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
     } else
     if(ActivationCoinSpinner == 1){
        ActivationCoinSpinner = 2;
        PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
     } else
     if(ActivationCoinSpinner == 0){
        ActivationCoinSpinner = 1;
        PlayerPrefs.SetInt("ActivatedCoinSpinner", ActivationCoinSpinner);
     }
     PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel5LevelManager.coinCount);
     PlayerPrefs.SetFloat("Level3TempoScoreCount", thefiveScoreManager.scoreCount);
     // The scene name is stored so code in the "Moon" scene can tell where the player came from;
     // the coin and score counts saved above go along with it.
     string name = SceneManager.GetActiveScene().name;
     PlayerPrefs.SetString("SentFromScene", name);

     SceneManager.LoadScene("Moon");
     }
}
