/*
 * Runs the player's timed power-ups: double coins, blue shield and golden shield, plus a
 * coin-spinner state that loads another scene. Each PowerUp method sets a countdown from
 * PlayerPrefs, or 10 seconds if the key is missing, shows the radial progress bar, turns off the
 * competing power-ups and calls Update at once. Update counts the active timers down each frame
 * and keeps the player's tag and shield object in step. When a power-up expires or the player
 * revives, Update hides the bar and refills the bar's currentAmount. The player's tag is the state
 * Level4PlayerController checks on each collision.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level4PowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield = false;

    public Level4LevelManager theLevel4LevelManager;

    public Level4PlayerController theLevel4Player;

    public fourScoreManager thefourScoreManager;

    public CameraFollow theCamera;

    public Level4RPB theLevel4RPB;

    public GameObject RadialProgressBar;

    public bool Coinx2Active;

    /// <summary>
    /// Seconds of double coins left; only counted down while Coinx2Active is true.
    /// </summary>
    public float x2CoinCountdown = 0;

    /// <summary>
    /// Seconds of shield left; both shield branches of Update count this value down, and the player
    /// controller sets it to 0 when a blue shield takes a hit.
    /// </summary>
    public float NormalShieldCountdown = 0;

    public float GoldenShieldCountdown = 0;

    public float CoinSpinnerCountdown;

    public float MagnetCountdown;

    public bool shieldPowerActive;

    public bool goldenShieldPowerActive;

    public bool coinSpinnerPowerActive;

    public bool magnetPowerActive;

    public int firstTrigger;

    public GameObject playerBlueShield;

    public GameObject playerGoldenShield;

    //Timer To Activate the Spinner at end
    public int ActivationCoinSpinner;

    // Start is called before the first frame update
    void Start()
    {
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        //Coin x2 Power
        if (Coinx2Active == true)
        {
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel4RPB.Coinx2Power = true;
            // On expiry the bar's currentAmount is refilled to ten times the stored length: a
            // length of 15 gives 150, and the 10-second default gives 100.
            if (x2CoinCountdown <= 0f)
            {
                Coinx2Active = false;
                theLevel4RPB.Coinx2Power = false;
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel4RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength") * 10);
                }
                else
                {
                    theLevel4RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        //Shield Power
        if (shieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel4RPB.ShieldPower = true;
            playerBlueShield.SetActive(true);
            // The tag and shield object are set again every frame while the shield lasts, so the
            // player's collision code sees "BlueShieldMode".
            theLevel4Player.tag = ("BlueShieldMode");
            //This Checks to see if a player has died and wants to revive, if they use the revive then remove the shield
            if (theLevel4LevelManager.Reviving == true)
            {
                playerBlueShield.SetActive(false);
                theLevel4Player.tag = ("Player");
                theLevel4RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel4RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel4RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0f)
            {
                playerBlueShield.SetActive(false);
                theLevel4Player.tag = ("Player");
                theLevel4RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel4RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel4RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        //Golden Shield Power
        if (goldenShieldPowerActive == true)
        {
            NormalShieldCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel4RPB.GoldenShieldPower = true;
            playerGoldenShield.SetActive(true);
            // The golden shield sets "GodMood", which neither branch of the player's
            // OnTriggerEnter2D matches, so "KILL" colliders pass without harm.
            theLevel4Player.tag = ("GodMood");
            //This Checks to see if a player has died and wants to revive, if they use the revive then remove the shield
            if (theLevel4LevelManager.Reviving == true)
            {
                playerGoldenShield.SetActive(false);
                theLevel4Player.tag = ("Player");
                theLevel4RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel4RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel4RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
            if (NormalShieldCountdown <= 0f)
            {
                playerGoldenShield.SetActive(false);
                theLevel4Player.tag = ("Player");
                theLevel4RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel4RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
                }
                else
                {
                    theLevel4RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }
        //Coin Spinner Power
        else if (coinSpinnerPowerActive == true)
        {
            // The coin-spinner check is an else-if on the golden shield, so it runs only on frames
            // when the golden shield is off. It stores the coin count in PlayerPrefs before the
            // scene load.
            PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel4LevelManager.coinCount);
            SceneManager.LoadScene("Moon");
        }
    }

    /// <summary>
    /// The duration argument is not read; the length comes from "DoubleCoinLength" or 10 seconds.
    /// The shield countdowns are set to 0 before Update runs, so an active shield takes its expiry
    /// path there. That path sets the tag back to "Player", hides the shield object and hides the
    /// bar until the next frame's Update shows it again.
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
            x2CoinCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel4RPB.Coinx2Power = true;
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
    }
    /// <summary>
    /// Sets the score manager's sliderTrigger and starts the blue shield with "BlueShieldLength"
    /// seconds or 10. Update runs before the golden flag is cleared, so the golden shield object is
    /// hidden here rather than by the golden branch's teardown.
    /// </summary>
    public void ShieldPowerUp(float shieldDuration)
    {
        thefourScoreManager.sliderTrigger = true;
        shieldPowerActive = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel4RPB.ShieldPower = true;
        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        Update();
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel4RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }
    /// <summary>
    /// The golden shield shares NormalShieldCountdown and the "BlueShieldLength" key with the blue
    /// shield. After Update the blue flag is cleared and its object hidden.
    /// </summary>
    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        thefourScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10f;
        }
        RadialProgressBar.SetActive(true);
        theLevel4RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0;
        Update();
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel4RPB.ShieldPower = false;
        Coinx2Active = false;
    }
}
