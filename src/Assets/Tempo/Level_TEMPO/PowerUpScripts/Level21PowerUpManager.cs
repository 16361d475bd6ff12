/*
 * Runs this level's timed power-ups. Each pickup method sets a duration and an active flag, and
 * Update counts each active timer down by frame time. When a timer reaches zero, or the level
 * manager reports a revive, Update undoes that power-up's effects. Double coins, the blue shield
 * and the golden shield drive the shared radial bar through flags on Level21RPB, and each of these
 * pickups cancels the other two. The shields work by changing the player's tag. The coin spinner
 * pickup instead saves progress and loads another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Level21PowerUpManager : MonoBehaviour
{
  public GameObject MagnetField;
  public bool boughtGoldenShield;
  public Level21LevelManager theLevel21LevelManager;
  public Level21PlayerController theLevel21Player;
  public two21ScoreManager thetwo21ScoreManager;
  public CameraFollow theCamera;
  public Level21RPB theLevel21RPB;
  public GameObject RadialProgressBar;

  public bool Coinx2Active;
  /// <summary>
  /// Seconds left on double coins. Level21RPB reads this each frame times ten and divides by the
  /// saved length times ten, so 4 s left of an 8 s length gives a fill of 40/80 = 0.5.
  /// </summary>
  public float x2CoinCountdown;
  /// <summary>
  /// Both the blue and the golden shield use this one timer, so starting either shield refills the
  /// timer the other one runs on.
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
  // Start is called before the first frame update
  void Start()
  {
    // The bar stays hidden until a pickup turns it on.
    RadialProgressBar.SetActive(false);
  }

  // Update is called once per frame
  void Update()
  {
    //when a powerup is picked up, the corresponding countdown begins.
    if (Coinx2Active)
    {
      x2CoinCountdown -= Time.deltaTime;
      RadialProgressBar.SetActive(true);
      theLevel21RPB.Coinx2Power = true;
      if (x2CoinCountdown <= 0.0f)
      {
        Coinx2Active = false;
        theLevel21RPB.Coinx2Power = false;
        // Sets the bar's amount back to the full length times ten, matching the division
        // Level21RPB uses, so the bar reads full the next time it appears.
        if (PlayerPrefs.HasKey("DoubleCoinLength"))
        {
          theLevel21RPB.currentAmount = (PlayerPrefs.GetInt("DoubleCoinLength") * 10);
        }
        else
        {
          theLevel21RPB.currentAmount = 100;
        }

        RadialProgressBar.SetActive(false);

      }
    }

    if (shieldPowerActive)
    {
      NormalShieldCountdown -= Time.deltaTime;
      RadialProgressBar.SetActive(true);
      theLevel21RPB.ShieldPower = true;
      playerBlueShield.SetActive(true);
      theLevel21Player.tag = "BlueShieldMode";
      // A revive ends the shield at once and restores the normal tag, however much time is left.
      if (theLevel21LevelManager.Reviving)
      {
        playerBlueShield.SetActive(false);
        theLevel21Player.tag = "Player";
        theLevel21RPB.ShieldPower = false;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
          theLevel21RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
        }
        else
        {
          theLevel21RPB.currentAmount = 100;
        }

        RadialProgressBar.SetActive(false);
        shieldPowerActive = false;
      }
      if (NormalShieldCountdown <= 0.0f)
      {
        playerBlueShield.SetActive(false);
        theLevel21Player.tag = "Player";
        theLevel21RPB.ShieldPower = false;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
          theLevel21RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
        }
        else
        {
          theLevel21RPB.currentAmount = 100;
        }

        RadialProgressBar.SetActive(false);

        shieldPowerActive = false;
      }
    }
    if (goldenShieldPowerActive)
    {
      NormalShieldCountdown -= Time.deltaTime;
      RadialProgressBar.SetActive(true);
      theLevel21RPB.GoldenShieldPower = true;
      playerGoldenShield.SetActive(true);
      theLevel21Player.tag = "GodMood";
      if (theLevel21LevelManager.Reviving)
      {
        playerGoldenShield.SetActive(false);
        theLevel21Player.tag = "Player";
        theLevel21RPB.GoldenShieldPower = false;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
          theLevel21RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
        }
        else
        {
          theLevel21RPB.currentAmount = 100;
        }
        RadialProgressBar.SetActive(false);
        goldenShieldPowerActive = false;
      }
      if (NormalShieldCountdown <= 0.0f)
      {
        playerGoldenShield.SetActive(false);
        theLevel21Player.tag = "Player";
        theLevel21RPB.GoldenShieldPower = false;
        if (PlayerPrefs.HasKey("BlueShieldLength"))
        {
          theLevel21RPB.currentAmount = (PlayerPrefs.GetInt("BlueShieldLength") * 10);
        }
        else
        {
          theLevel21RPB.currentAmount = 100;
        }

        RadialProgressBar.SetActive(false);
        goldenShieldPowerActive = false;
      }
    }
    // The magnet timer is paused while the coin spinner flag is set.
    if (!coinSpinnerPowerActive)
    {
      //if you pick up the Magnet, the magnet begins
      if (magnetPowerActive)
      {
        MagnetCountdown -= Time.deltaTime;
        MagnetField.gameObject.SetActive(true);
        if (MagnetCountdown <= 0.0f)
        {
          MagnetField.gameObject.SetActive(false);
          magnetPowerActive = false;
        }
      }
    }
  }

  public void Coinx2PowerUp(float x2CoinDuration)
  {
    Coinx2Active = true;

    // The length comes from the saved DoubleCoinLength in seconds, or 10 if none is saved.
    if (PlayerPrefs.HasKey("DoubleCoinLength"))
    {
      x2CoinCountdown = PlayerPrefs.GetInt("DoubleCoinLength");
    }
    else
    {
      x2CoinCountdown = 10f;
    }

    RadialProgressBar.SetActive(true);
    theLevel21RPB.Coinx2Power = true;
    NormalShieldCountdown = 0.0f;
    GoldenShieldCountdown = 0.0f;

    // Update runs now with the shield timers zeroed, so the shield expiry branches switch off the
    // shield objects, restore the tag and clear the bar flags before the active flags are dropped.
    Update();
    goldenShieldPowerActive = false;
    shieldPowerActive = false;
  }

  public void ShieldPowerUp(float shieldDuration)
  {
    thetwo21ScoreManager.sliderTrigger = true;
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
    theLevel21RPB.ShieldPower = true;

    // Zeroing the coin timer lets the Update call below end double coins through its expiry
    // branch.
    x2CoinCountdown = 0.0f;
    GoldenShieldCountdown = 0.0f;

    Update();
    // The golden shield shares the timer that was just refilled, so Update cannot expire it, and
    // it is switched off here instead.
    goldenShieldPowerActive = false;
    playerGoldenShield.SetActive(false);
    theLevel21RPB.GoldenShieldPower = false;
    Coinx2Active = false;
  }
  public void goldenShieldPowerUp(float goldenShieldDuration)
  {
    goldenShieldPowerActive = true;
    thetwo21ScoreManager.sliderTrigger = true;
    if (PlayerPrefs.HasKey("BlueShieldLength"))
    {
      NormalShieldCountdown = PlayerPrefs.GetInt("BlueShieldLength");
    }
    else
    {
      NormalShieldCountdown = 10f;
    }
    RadialProgressBar.SetActive(true);
    theLevel21RPB.GoldenShieldPower = true;

    x2CoinCountdown = 0.0f;

    Update();
    // The blue shield also shares the refilled timer, so it is switched off by hand here.
    shieldPowerActive = false;
    playerBlueShield.SetActive(false);
    theLevel21RPB.ShieldPower = false;
    Coinx2Active = false;
  }
  public void magnetPowerUp(float magnetDuration)
  {
    magnetPowerActive = true;
    // The magnet is the only pickup here whose length is the value passed in.
    MagnetCountdown = magnetDuration;
  }

  public void coinSpinnerPowerUp(float coinSpinnerDuration)
  {
    // A missing key reads as 0. The count steps 0 to 1 to 2 to 3, and 3 or any other value is left
    // unchanged.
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
    // The coin count, the score and the current scene name are stored under the keys shown, and
    // then the Moon scene is loaded.
    PlayerPrefs.SetInt("Level3TempoCoinCount", theLevel21LevelManager.coinCount);
    PlayerPrefs.SetFloat("Level3TempoScoreCount", thetwo21ScoreManager.scoreCount);
    var sceneName = SceneManager.GetActiveScene().name;
    PlayerPrefs.SetString("SentFromScene", sceneName);
    SceneManager.LoadScene("Moon");
  }
}
