/*
 * Runs the level's timed power-ups: double coins, attack, blue shield and golden shield each count
 * down in seconds from a saved length, defaulting to 10, while Update shows the shared radial bar
 * and sets the matching flag on Level30RPB. Each start method zeroes the other countdowns, runs
 * Update once so active ones end, then clears the other active flags, leaving one timed power
 * running. Shields also show a shield object and change the player's tag, and end at once when the
 * level manager reports reviving, while coins and attack only pause. The coin spinner instead
 * saves progress and loads another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level30PowerUpManager : MonoBehaviour
{

    public GameObject MagnetField;

    public bool boughtGoldenShield;

    //references
    public Level30LevelManager theLevel30LevelManager;
    public Level30PlayerController theLevel30Player;
    public thirtyScoreManager thethirtyScoreManager;
    public CameraFollow theCamera;
    public Level30RPB theLevel30RPB;

    public GameObject RadialProgressBar;


    //power-up activation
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
    // Start is called before the first frame update
    void Start()
    {
        // The bar stays hidden until a timed power starts.
        RadialProgressBar.SetActive(false);


        }

    // Update is called once per frame
    void Update()
    {
        // While reviving, this timer pauses instead of ending.
        if (Coinx2Active == true && theLevel30LevelManager.Reviving == false)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel30RPB.Coinx2Power = true;
            // On expiry the bar's amount is reset to full, the saved length times ten or 100 by
            // default, and the bar is hidden.
            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel30RPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength")) * 10;
                }
                else
                {
                    theLevel30RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }
        if(ATKPowerActive == true && theLevel30LevelManager.Reviving == false) {
                ATKCountdown -= Time.deltaTime;
                RadialProgressBar.SetActive(true);
                theLevel30RPB.ATKPower = true;
                if (ATKCountdown <= 0)
                {
                    ATKPowerActive = false;
                    theLevel30RPB.ATKPower = false;
                    if (PlayerPrefs.HasKey("ATKLength"))
                    {
                        theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("ATKLength")) * 10;
                    }
                    else
                    {
                        theLevel30RPB.currentAmount = 100;
                    }
                    RadialProgressBar.SetActive(false);
                }
            }
                // Unlike coins and attack, the shield keeps counting during reviving, and reviving
                // ends it immediately instead.
                if (shieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel30RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // The tag is set on every active frame and put back to Player by either ending branch.
            theLevel30Player.tag = "BlueShieldMode";

            if (theLevel30LevelManager.Reviving == true)
            {
                playerBlueShield.SetActive(false);
                theLevel30Player.tag = "Player";
                theLevel30RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel30RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            // If reviving already ended the shield above, this check can still pass in the same
            // frame and repeat the same resets.
            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
                theLevel30Player.tag = "Player";
                theLevel30RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel30RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }
        if (goldenShieldPowerActive == true)
        {
            // The golden shield is timed with NormalShieldCountdown and the blue shield's saved
            // length; GoldenShieldCountdown is only ever set to zero.
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel30RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            theLevel30Player.tag = "GodMood";
            if (theLevel30LevelManager.Reviving == true)
            {
                playerGoldenShield.SetActive(false);
                theLevel30Player.tag = "Player";
                theLevel30RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel30RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
                theLevel30Player.tag = "Player";
                theLevel30RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel30RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength")) * 10;
                }
                else
                {
                    theLevel30RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
        else if (coinSpinnerPowerActive == true)
        {

        }

    }





    /// <summary>
    /// The countdown is read from the saved DoubleCoinLength in seconds, or is 10 when none is
    /// saved.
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
        theLevel30RPB.Coinx2Power = true;

        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;

        // Because the other countdowns are now zero, this call sends any power still active down
        // its ending branch, hiding its shield and resetting its tag and bar flag. That is why the
        // active flags are cleared only afterwards. Since the coin branch runs first in Update, an
        // ending branch can hide the bar for this frame, and the next Update shows it again.
        Update();

        goldenShieldPowerActive = false;
        shieldPowerActive = false;
        ATKPowerActive = false;
    }



    /// <summary>
    /// The blue shield length comes from BlueShieldLength, or is 10 by default.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration)
    {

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
        theLevel30RPB.ShieldPower = true;

        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;

        Update();

        ATKPowerActive = false;
        // The golden shield shares NormalShieldCountdown, which was just set to full, so the
        // Update call does not end it; its object and bar flag are turned off here directly.
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel30RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

    /// <summary>
    /// Follows the same sequence as the double-coin start, timed from ATKLength.
    /// </summary>
    public void ATKPowerUp(float ATKDuration)
    {

        ATKPowerActive = true;

        if (PlayerPrefs.HasKey("ATKLength"))
        {
            ATKCountdown = PlayerPrefs.GetInt("ATKLength");
        }
        else
        {
            ATKCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel30RPB.ATKPower = true;

        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        NormalShieldCountdown = 0;

        Update();

        goldenShieldPowerActive = false;
        Coinx2Active = false;
        shieldPowerActive = false;
    }










    public void goldenShieldPowerUp(float goldenShieldDuration)
    {

        goldenShieldPowerActive = true;

        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
       
        RadialProgressBar.SetActive(true);
        theLevel30RPB.GoldenShieldPower = true;
        // NormalShieldCountdown is not zeroed here because this power uses it, so a running blue
        // shield survives the Update call and is switched off directly afterwards.
        x2CoinCountdown = 0;
        ATKCountdown = 0;

        Update();

        ATKPowerActive = false;
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel30RPB.ShieldPower = false;
        Coinx2Active = false;

    }

    /// <summary>
    /// Only records the flag and the given length; it does not show the bar or stop other powers.
    /// </summary>
    public void magnetPowerUp(float magnetDuration)
    {

        magnetPowerActive = true;

        MagnetCountdown = magnetDuration;
    }

    public void coinSpinnerPowerUp(float coinSpinnerDuration)
    {

        // Steps the saved counter from 0 to 1 to 2 to 3; a missing key reads as 0, and a value of
        // 3 or any other stays unchanged.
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


        // Coins, score and the current scene's name are saved to PlayerPrefs before the Moon scene
        // is loaded.
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel30LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thethirtyScoreManager.scoreCount);
        string sceneName = SceneManager.GetActiveScene().name;
        PlayerPrefs.SetString("SentFromScene", sceneName);
        SceneManager.LoadScene("Moon");

    }

}
