/*
 * Runs this level's timed power-ups: double coins, blue shield, golden shield and magnet, plus a
 * coin spinner that leaves the scene. Each PowerUp method sets an active flag and a countdown in
 * seconds. The countdown comes from a PlayerPrefs length, or 10 by default, except the magnet's,
 * which comes from its argument. Update subtracts frame time until a countdown reaches zero and
 * then undoes that effect. Double coins and the two shields share one radial progress bar, driven
 * through flags on Level22RPB, and starting any of those three cancels the other two.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level22PowerUpManager : MonoBehaviour
{

	public GameObject MagnetField;
	public bool boughtGoldenShield;

    public Level22LevelManager theLevel22LevelManager;
    public Level22PlayerController theLevel22Player;
    public two22ScoreManager thetwo22ScoreManager;
	public CameraFollow theCamera;

	public Level22RPB theLevel22RPB;

	public GameObject RadialProgressBar;
	public bool Coinx2Active;
	public float x2CoinCountdown;
	/// <summary>
	/// Seconds left on whichever shield is running; the blue and golden shields both count down
	/// this one value.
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

    public int beginCountingCoin;
    public int endCountingCoin;
    public int finalDifferenceCountingCoin;


	void Start()
	{

		RadialProgressBar.SetActive(false);

    }

    void Update()
    {

        if (Coinx2Active)
        {
            // The bar object and RPB flag are set again every frame, so they return even if a
            // later branch hid them during an earlier pass.
            x2CoinCountdown -= Time.deltaTime;
            RadialProgressBar.SetActive(true);
            theLevel22RPB.Coinx2Power = true;

            if (x2CoinCountdown <= 0)
            {
                Coinx2Active = false;
                theLevel22RPB.Coinx2Power = false;
                // Resetting currentAmount to length times ten (10 seconds gives 100) leaves the
                // bar full for its next showing, matching the 100 used when no length is saved.
                if (PlayerPrefs.HasKey("DoubleCoinLength"))
                {
                    theLevel22RPB.currentAmount = PlayerPrefs.GetInt("DoubleCoinLength") * 10;
                }
                else
                {
                    theLevel22RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
            }
        }

        if (shieldPowerActive)
        {

            NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
			theLevel22RPB.ShieldPower = true;

			playerBlueShield.SetActive(true);
			// While the shield runs the player carries this tag instead of "Player"; both exit
			// paths put "Player" back.
			theLevel22Player.tag = "BlueShieldMode";

			// Reviving ends the shield at once, whatever time is left on the countdown.
			if (theLevel22LevelManager.Reviving)
			{
				playerBlueShield.SetActive(false);
				theLevel22Player.tag = "Player";
				theLevel22RPB.ShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
				{
					theLevel22RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
				}
				else
				{
					theLevel22RPB.currentAmount = 100;
				}
				RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerBlueShield.SetActive(false);
				theLevel22Player.tag = "Player";
                theLevel22RPB.ShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel22RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel22RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                shieldPowerActive = false;
            }
        }

        if (goldenShieldPowerActive)
        {

            // The golden shield times itself on NormalShieldCountdown and the BlueShieldLength
            // key, the same values the blue shield uses.
            NormalShieldCountdown -= Time.deltaTime;
			RadialProgressBar.SetActive(true);
            theLevel22RPB.GoldenShieldPower = true;
            
            playerGoldenShield.SetActive(true);
			theLevel22Player.tag = "GodMood";

			if (theLevel22LevelManager.Reviving)
			{
                playerGoldenShield.SetActive(false);
				theLevel22Player.tag = "Player";
                theLevel22RPB.GoldenShieldPower = false;
				if (PlayerPrefs.HasKey("BlueShieldLength"))
				{
					theLevel22RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
				}
				else
				{
					theLevel22RPB.currentAmount = 100;
				}
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }

            if (NormalShieldCountdown <= 0)
            {
                playerGoldenShield.SetActive(false);
				theLevel22Player.tag = "Player";
                theLevel22RPB.GoldenShieldPower = false;
                if (PlayerPrefs.HasKey("BlueShieldLength"))
                {
                    theLevel22RPB.currentAmount = PlayerPrefs.GetInt("BlueShieldLength") * 10;
                }
                else
                {
                    theLevel22RPB.currentAmount = 100;
                }
                RadialProgressBar.SetActive(false);
                goldenShieldPowerActive = false;
            }
        }

        // Because of the else, the magnet countdown does not advance while coinSpinnerPowerActive
        // is true.
        if (coinSpinnerPowerActive)
        {
        }

        else if (magnetPowerActive)
        {
            // The magnet is shown only by its field object and has no progress bar.
            MagnetCountdown -= Time.deltaTime;
            this.MagnetField.gameObject.SetActive(true);
            if (MagnetCountdown <= 0)
            {
                this.MagnetField.gameObject.SetActive(false);
                magnetPowerActive = false;
            }
        }
    }
	

	public void Coinx2PowerUp(float x2CoinDuration)
	{
		Coinx2Active = true;
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
            // The saved length is in whole seconds and becomes the countdown directly.
            x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
        }
        else
        {
            x2CoinCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
		theLevel22RPB.Coinx2Power = true;
		NormalShieldCountdown = 0f;
		GoldenShieldCountdown = 0f;
        // Zeroing both shield countdowns and then running Update once makes any active shield take
        // its expiry branch now, hiding its object and restoring the "Player" tag before its flag
        // is cleared. This extra pass also takes one frame's time off the new countdown and off
        // any running magnet.
        Update();
        goldenShieldPowerActive = false;
        shieldPowerActive = false;
	}

	public void ShieldPowerUp(float shieldDuration)
	{

        thetwo22ScoreManager.sliderTrigger = true;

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
		theLevel22RPB.ShieldPower = true;
		// Zeroing x2CoinCountdown lets the Update below run the double-coin expiry branch, which
		// clears its bar flag and resets currentAmount.
		x2CoinCountdown = 0f;
		GoldenShieldCountdown = 0f;
        Update();
        // A running golden shield does not expire in that Update, because it shares
        // NormalShieldCountdown, which was just refilled, so its flag, object and bar flag are
        // cleared by hand.
        goldenShieldPowerActive = false;
        playerGoldenShield.SetActive(false);
        theLevel22RPB.GoldenShieldPower = false;
        Coinx2Active = false;
	}

    public void goldenShieldPowerUp(float goldenShieldDuration)
    {
        goldenShieldPowerActive = true;
        thetwo22ScoreManager.sliderTrigger = true;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
            NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
        }
        else
        {
            NormalShieldCountdown = 10;
        }
        RadialProgressBar.SetActive(true);
        theLevel22RPB.GoldenShieldPower = true;
        x2CoinCountdown = 0f;
        Update();
        // As in ShieldPowerUp, the refilled shared countdown keeps a blue shield alive through
        // Update, so it is switched off here.
        shieldPowerActive = false;
        playerBlueShield.SetActive(false);
        theLevel22RPB.ShieldPower = false;
        Coinx2Active = false;

    }

	public void magnetPowerUp(float magnetDuration)
	{
		magnetPowerActive = true;
		// The magnet alone takes its time from the argument rather than from PlayerPrefs.
		MagnetCountdown = magnetDuration;

	}

	public void coinSpinnerPowerUp(float coinSpinnerDuration)
	{
        // GetInt gives 0 when the key is absent. The stored count steps 0 to 1 to 2 to 3 and then
        // stays, since no branch handles 3 or higher.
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

        // Coin count and score are stored under these keys, and the current scene name is
        // recorded, before this scene is replaced by loading "Moon".
        PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel22LevelManager.coinCount);
        PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo22ScoreManager.scoreCount);

        var sceneName = SceneManager.GetActiveScene().name;

        PlayerPrefs.SetString("SentFromScene", sceneName);
        SceneManager.LoadScene("Moon");

    }
}
