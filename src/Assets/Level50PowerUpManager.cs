/*
 * Runs this level's timed power-ups: coin doubling, attack, blue shield and golden shield. Each
 * has a flag and a countdown in seconds that Update ticks, and the magnet has a flag and timer
 * that are only set here. Each activation method loads a duration from PlayerPrefs, shows the
 * shared radial bar through Level50RPB and zeroes the other countdowns. It then calls Update at
 * once, so a running power-up ends through its normal cleanup, and clears the other flags. While
 * the player revives, the coin and attack timers pause and the shields are cancelled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level50PowerUpManager : MonoBehaviour
{
    public bool boughtGoldenShield;

    public Level50LevelManager theLevel50LevelManager;
    public Level50PlayerController theLevel50Player;
    public fiftyScoreManager thefiftyScoreManager;
    public CameraFollow theCamera;
    public Level50RPB theLevel50RPB;
    /// <summary>
    /// One bar object is shared by all power-ups: whichever one ends hides it, and an active one
    /// shows it again every frame.
    /// </summary>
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

    // Start is called before the first frame update
    void Start()
    {
        // The bar stays hidden until a power-up starts.
        RadialProgressBar.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // Coin doubling and attack share one if/else chain, so at most one of them ticks per
        // frame, coin doubling first. While Reviving, neither countdown moves, which pauses the
        // power-up.
        if (Coinx2Active && !theLevel50LevelManager.Reviving)
        {
            x2CoinCountdown -= Time.deltaTime;

            RadialProgressBar.SetActive(true);
            theLevel50RPB.Coinx2Power = true;

            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;

                theLevel50RPB.Coinx2Power = false;

                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    // Refills the bar to ten times the stored length for the next use. For
                    // example, a stored 8 seconds gives 80, and with no key it gives 100, matching
                    // the 10-second default in Coinx2PowerUp.
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }


                RadialProgressBar.SetActive(false);
            }


        }

        else if (ATKPowerActive && !theLevel50LevelManager.Reviving)
        {
            ATKCountdown -= Time.deltaTime;

            RadialProgressBar.SetActive(true);
            theLevel50RPB.ATKPower = true;

            if (ATKCountdown <= 0)
            {
                ATKPowerActive = false;

                theLevel50RPB.ATKPower = false;

                if (PlayerPrefs.HasKey("ATKLength"))
                {
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("ATKLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }


                RadialProgressBar.SetActive(false);
            }


        }

        // The shield blocks run apart from the chain above and are not paused by reviving:
        // Reviving ends the shield at once.
        if (shieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;

            RadialProgressBar.SetActive(true);
            theLevel50RPB.ShieldPower = true;

            playerBlueShield.SetActive(true);

            // The tag is rewritten every frame while the shield lasts and is reset to Player on
            // both exit paths below.
            theLevel50Player.tag = "BlueShieldMode";

            // After this branch clears the flag, the countdown check below can still run in the
            // same frame and repeat the same cleanup.
            if (theLevel50LevelManager.Reviving)
            {
                playerBlueShield.SetActive(false);

                theLevel50Player.tag = "Player";

                theLevel50RPB.ShieldPower = false;

                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }

                RadialProgressBar.SetActive(false);

                shieldPowerActive = false;

            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);

                theLevel50Player.tag = "Player";

                theLevel50RPB.ShieldPower = false;

                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }

                RadialProgressBar.SetActive(false);

                shieldPowerActive = false;
            }
        }

        // The golden shield reuses NormalShieldCountdown and the BlueShieldLength key, so both
        // shields share one timer and one length.
        if (goldenShieldPowerActive)
        {
            NormalShieldCountdown -= Time.deltaTime;

            RadialProgressBar.SetActive(true);
            theLevel50RPB.GoldenShieldPower = true;

            playerGoldenShield.SetActive(true);

            // While the golden shield lasts, the player carries the GodMood tag in place of
            // BlueShieldMode.
            theLevel50Player.tag = "GodMood";

            if (theLevel50LevelManager.Reviving)
            {
                playerGoldenShield.SetActive(false);

                theLevel50Player.tag = "Player";

                theLevel50RPB.GoldenShieldPower = false;

                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }

                RadialProgressBar.SetActive(false);

                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);

                theLevel50Player.tag = "Player";

                theLevel50RPB.GoldenShieldPower = false;

                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel50RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel50RPB.currentAmount = 100;
                }

                RadialProgressBar.SetActive(false);

                goldenShieldPowerActive = false;
            }
        }

    }

    public void Coinx2PowerUp(float x2CoinDuration)
    {
        // The duration is read in whole seconds from DoubleCoinLength and defaults to 10.
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }

        RadialProgressBar.SetActive(true);
        theLevel50RPB.Coinx2Power = true;

        // Zeroing the other countdowns before calling Update makes a running shield or attack
        // reach its countdown <= 0 branch in that call. That branch restores the tag, hides the
        // shield object and refills the bar amount. The call also takes one frame's deltaTime off
        // the timers it ticks.
        NormalShieldCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;

        Update();

        // The flags are cleared only after Update, because clearing them first would skip the
        // cleanup branches and leave a shield object or tag in place.
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
        ATKPowerActive = false;
        Coinx2Active = true;
    }

    public void ShieldPowerUp(float shieldDuration)
    {
        // Set before Update, so the call below already runs the shield block, shows the blue
        // shield and sets the tag.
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
        theLevel50RPB.ShieldPower = true;

        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        ATKCountdown = 0;

        Update();

        ATKPowerActive = false;
        goldenShieldPowerActive = false;
        // The golden shield shares NormalShieldCountdown, which was just reloaded, so Update does
        // not end it and it is switched off by hand here.
        playerGoldenShield.SetActive(false);
        theLevel50RPB.GoldenShieldPower = false;
        Coinx2Active = false;
    }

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
        theLevel50RPB.ATKPower = true;

        x2CoinCountdown = 0;
        GoldenShieldCountdown = 0;
        NormalShieldCountdown = 0;

        // If coin doubling is running, Update ends it through its branch. The else-if then skips
        // the attack branch in this call, so attack starts ticking on the next frame.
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
        theLevel50RPB.GoldenShieldPower = true;

        x2CoinCountdown = 0;
        ATKCountdown = 0;

        Update();


        ATKPowerActive = false;
        shieldPowerActive = false;
        // Like the blue shield case above, the shared countdown was just reloaded, so the blue
        // shield is hidden and its bar flag cleared by hand.
        playerBlueShield.SetActive(false);
        theLevel50RPB.ShieldPower = false;
        Coinx2Active = false;
    }

    public void magnetPowerUp(float magnetDuration)
    {
        magnetPowerActive = true;
        // Unlike the other power-ups, this one stores the passed duration directly and leaves the
        // other power-ups and the bar untouched.
        MagnetCountdown = magnetDuration;
    }

}
