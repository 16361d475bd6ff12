/*
 * Runs a timed special attack on level 20. RageOn shows the effect object and plays the sound of
 * the active player variant. Update then advances RageTime each frame and, at per-variant
 * thresholds, calls ReduceHealth, toggles camera shake and hides the effect. The variant is read
 * from player flags in a fixed if/else order, so the first true flag wins. The King variant
 * freezes and centres the player, hides the HUD and mutes music, then restores them at 16 seconds.
 * Damage lands only once bossAppearTiming is at or below zero, and the reduceHPOnce latch limits
 * it to one hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class RageManager20 : MonoBehaviour
{
    /// <summary>
    /// Player controller whose variant flags pick the branch in every method, and whose tag,
    /// position, Rigidbody2D gravity and canMove the King sequence changes.
    /// </summary>
    public Level20PlayerController theLevel20Player;
    /// <summary>
    /// Supplies BossV1mode, which picks the boss form that takes damage, and bossAppearTiming,
    /// which must be at or below zero before any damage is dealt.
    /// </summary>
    public twentyPlatformGen thetwentyPlatformGen;
    public Level20BossMovement theLevel20BossMovement;
    public Level20NoArrowBossMovement theLevel20NoArrowBossMovement;
    /// <summary>
    /// Its deathing and Reviving flags decide whether gravity is restored when the King sequence
    /// ends.
    /// </summary>
    public Level20LevelManager theLevel20LevelManager;
    /// <summary>
    /// The King sequence zeroes three countdowns on this manager when it starts.
    /// </summary>
    public Level20PowerUpManager theLevel20PowerUpManager;
    /// <summary>
    /// Sound sources played by RageOn, one per variant. MUZIK and bossMUZIK are muted by the King
    /// sequence and later set back to 0.6 and 1.
    /// </summary>
    public AudioSource originalV, sunnyV, cityV, coinnyV, energyV, toyV, SGV, KingV, MUZIK, bossMUZIK;
    public GameObject healthBar;
    /// <summary>
    /// Position the King sequence pins the player to. x and z are 0 and y is the player's height
    /// when RageOn ran, e.g. a player at (3.2, -1.5, 0) is held at (0, -1.5, 0).
    /// </summary>
    public Vector3 setPos;
    /// <summary>
    /// Becomes true when the King sequence finishes at 16 s. While it is false, Update re-pins the
    /// player and forces the front-view sprite every frame.
    /// </summary>
    public bool KingFinRage;

    /// <summary>
    /// HUD objects hidden during the King sequence and shown again when it ends.
    /// </summary>
    public GameObject PauseButton, ScoreCount, CoinCount;

    /// <summary>
    /// Effect objects, one per variant. RageOn switches them on and Update switches them off once
    /// that variant's end time passes. RageButton is hidden as soon as rage starts.
    /// </summary>
    public GameObject KingVinnyRageMode, NormalVinnyRageMode, SunnyVinnyRageMode, CityVinnyRageMode, CoinnyVinnyRageMode, EnergyVinnyRageMode, ToyVinnyRageMode, MerlionVinnyRageMode, RageButton;
    /// <summary>
    /// Gate for all of Update's work. It is set by RageOn, and in this class it is cleared only at
    /// the end of the King sequence.
    /// </summary>
    public bool triggeredRage;
    /// <summary>
    /// Seconds since rage began, summed from Time.deltaTime. Every threshold in Update compares
    /// against it.
    /// </summary>
    public float RageTime;
    /// <summary>
    /// Enabled and disabled by Update. The King sequence also sets its shakeAmount and
    /// shakeDuration.
    /// </summary>
    public CameraShake theCameraShake;

    /// <summary>
    /// One-shot latch for ReduceHealth. Once it is true, further calls change nothing, so a rage
    /// window that spans many frames costs the boss a single hit.
    /// </summary>
    public bool reduceHPOnce;
    public int bossHealth;
    /// <summary>
    /// Subtracts the active variant's damage from the live boss form: BossHp when BossV1mode is
    /// set, otherwise BossV2HP. The new value is stored under the PlayerPrefs key "BossHp". Damage
    /// on level 20 is Original 100, City, Toy and SG 200, Sunny and Coinny 250, Energy 300 and King
    /// 5000. For example, Energy against a boss at 1000 leaves it at 700.
    /// </summary>
    public void ReduceHealth()
    {
        if(reduceHPOnce == false)
        {
            if(thetwentyPlatformGen.BossV1mode == true)
            {
                if (theLevel20Player.SunnyVinny)
                {
                    theLevel20BossMovement.BossHp -= 250;
                }
                else if (theLevel20Player.CityVinny)
                {
                    theLevel20BossMovement.BossHp -= 200;
                }
                else if (theLevel20Player.ORIGINALSVinny)
                {
                    theLevel20BossMovement.BossHp -= 100;
                }
                else if (theLevel20Player.CoinnyVinny)
                {
                    theLevel20BossMovement.BossHp -= 250;
                }
                else if (theLevel20Player.EnergyVinny)
                {
                    theLevel20BossMovement.BossHp -= 300;
                }
                else if (theLevel20Player.ToyVinny)
                {
                    theLevel20BossMovement.BossHp -= 200;
                }
                else if (theLevel20Player.SGVinny)
                {
                    theLevel20BossMovement.BossHp -= 200;
                }
                else if (theLevel20Player.KingVinny)
                {
                    theLevel20BossMovement.BossHp -= 5000;
                }
                // Written after the subtraction, so the saved value matches the live boss. If no
                // variant flag is set, the unchanged value is still written.
                PlayerPrefs.SetInt("BossHp", theLevel20BossMovement.BossHp);
            }
            else
            {
                if (theLevel20Player.SunnyVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel20Player.CityVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel20Player.ORIGINALSVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 100;
                }
                else if (theLevel20Player.CoinnyVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel20Player.EnergyVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 300;
                }
                else if (theLevel20Player.ToyVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel20Player.SGVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel20Player.KingVinny)
                {
                    theLevel20NoArrowBossMovement.BossV2HP -= 5000;
                }
                PlayerPrefs.SetInt("BossHp", theLevel20NoArrowBossMovement.BossV2HP);
            }
        }
        // Set even when no variant matched, and nothing in this class sets it back to false.
        reduceHPOnce = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Shake starts off and is switched on only inside a rage window.
        theCameraShake.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (triggeredRage == true)
        {
            // Added before any threshold check, so this frame's checks already see the new time.
            RageTime += Time.deltaTime;
            //turn off the effects
            if (theLevel20Player.SunnyVinny)
            {
                // Both time checks run every frame rather than as alternatives. Past 6 s the first
                // block enables shake and the second disables it, and because the second runs last
                // the shake stays off.
                if(RageTime >= 2.0f)
                {
                    // Before the boss has appeared the call is skipped and the latch stays unset.
                    // A boss that appears while RageTime is still past 2 s therefore takes the hit
                    // on that later frame.
                    if(thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 6f)
                {
                    theCameraShake.enabled = false;
                    SunnyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.ORIGINALSVinny)
            {
                // The plain variant has the shortest window: damage from 0.6 s, cleared at 3 s.
                if (RageTime >= 0.6f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 3f)
                {
                    theCameraShake.enabled = false;
                    NormalVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.CityVinny)
            {
                if (RageTime >= 2.5f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 6f)
                {
                    theCameraShake.enabled = false;
                    CityVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.CoinnyVinny)
            {
                if (RageTime >= 1.9f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 6f)
                {
                    theCameraShake.enabled = false;
                    CoinnyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.EnergyVinny)
            {
                // Energy acts latest of the non-King variants, at 5 s, and clears at 9 s.
                if (RageTime >= 5f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 9f)
                {
                    theCameraShake.enabled = false;
                    EnergyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.ToyVinny)
            {
                if (RageTime >= 4.25f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 8f)
                {
                    theCameraShake.enabled = false;
                    ToyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.SGVinny)
            {
                if (RageTime >= 1.2f)
                {
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 4f)
                {
                    theCameraShake.enabled = false;
                    MerlionVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel20Player.KingVinny)
            {

                // Until the sequence ends, the player is held at setPos with only the front view
                // shown, and this overrides any movement each frame.
                if (KingFinRage == false)
                {
                    theLevel20Player.KingVSideView1.SetActive(false);
                    theLevel20Player.KingVFrontView.SetActive(true);
                    theLevel20Player.KingVSideView2.SetActive(false);
                    theLevel20Player.transform.position = setPos;
                }
                // From 2.5 s gravity is off and shake is on at amount 0.5. Later blocks overwrite
                // the amount in the same frame: at 13 s the 0.5, 0.2 and 0.8 assignments all run
                // and 0.8 stays.
                if (RageTime >= 2.5f)
                {
                    theLevel20Player.tag = "GodMood";
                    theLevel20Player.GetComponent<Rigidbody2D>().gravityScale = 0;
                    theCameraShake.shakeAmount = 0.5f;
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 5.0f)
                {
                    theCameraShake.shakeAmount = 0.2f;
                }
                if (RageTime >= 12f)
                {
                    theCameraShake.shakeAmount = 0.8f;
                }
                if (RageTime >= 14f)
                {
                    // Brings shakeDuration to 0 from 14 s, after RageOn set it to 40.
                    theCameraShake.shakeDuration = 0;
                }
                if (RageTime >= 14.3f)
                {
                    // King damage lands at 14.3 s, after the shake changes above, and still only
                    // once the boss has appeared.
                    if (thetwentyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                }
                // At 16 s the 2.5 s block has already set the tag to GodMood and gravity to 0 this
                // frame. This block runs last, so its restore of tag, gravity, music and HUD wins.
                // Clearing triggeredRage stops Update from running the sequence again.
                if (RageTime >= 16.0f)
                {
                    KingFinRage = true;
                    triggeredRage = false;
                    MUZIK.volume = 0.6f;
                    bossMUZIK.volume = 1f;
                    healthBar.SetActive(true);
                    KingVinnyRageMode.SetActive(false);
                    theLevel20Player.canMove = true;
                    theLevel20Player.tag = "Player";
                    PauseButton.SetActive(true);
                    ScoreCount.SetActive(true);
                    CoinCount.SetActive(true);
                    // Gravity goes back to 0.3 only if the level manager reports neither deathing
                    // nor Reviving. Otherwise it stays at 0.
                    if (theLevel20LevelManager.deathing == false && theLevel20LevelManager.Reviving == false)
                    { theLevel20Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f; }
                    theCameraShake.enabled = false;
                }
            }
        }
    }
    /// <summary>
    /// Starts rage by setting the gate Update reads, then shows the effect and plays the sound for
    /// the first true variant flag. This order checks Original before Sunny, the reverse of Update,
    /// which matters only if two flags are true at once.
    /// </summary>
    public void RageOn()
    {
        triggeredRage = true;
        if (theLevel20Player.ORIGINALSVinny)
        {
            NormalVinnyRageMode.SetActive(true);
            originalV.Play();
        }
        else if (theLevel20Player.SunnyVinny)
        {
            SunnyVinnyRageMode.SetActive(true);
            sunnyV.Play();
        }
        else if (theLevel20Player.CityVinny)
        {
            CityVinnyRageMode.SetActive(true);
            cityV.Play();
        }
        else if(theLevel20Player.CoinnyVinny)
        {
            CoinnyVinnyRageMode.SetActive(true);
            coinnyV.Play();
        }
        else if (theLevel20Player.EnergyVinny)
        {
            EnergyVinnyRageMode.SetActive(true);
            energyV.Play();
        }
        else if (theLevel20Player.ToyVinny)
        {
            ToyVinnyRageMode.SetActive(true);
            toyV.Play();
        }
        else if (theLevel20Player.SGVinny)
        {
            MerlionVinnyRageMode.SetActive(true);
            SGV.Play();
        }
        else if (theLevel20Player.KingVinny)
        {
            // The King branch blocks movement, mutes both music sources, hides the health bar and
            // HUD, and zeroes the three power-up countdowns. Update restores all but the
            // countdowns at 16 s.
            theLevel20Player.canMove = false;
            MUZIK.volume = 0.0f;
            bossMUZIK.volume = 0f;
            healthBar.SetActive(false);
            theLevel20PowerUpManager.x2CoinCountdown = 0;
            theLevel20PowerUpManager.NormalShieldCountdown = 0;
            theLevel20PowerUpManager.ATKCountdown = 0;
            KingV.Play();
            PauseButton.SetActive(false);
            ScoreCount.SetActive(false);
            CoinCount.SetActive(false);
            theLevel20Player.tag = "GodMood";
            // Records the centred position that Update keeps re-applying while KingFinRage is
            // false.
            setPos = new Vector3(0,theLevel20Player.transform.position.y,0);
            theLevel20Player.transform.position = setPos;
            KingVinnyRageMode.SetActive(true);
            // Update lowers this to 0 at 14 s.
            theCameraShake.shakeDuration = 40;
        }
        // Hidden for every variant, including when no variant flag matched.
        RageButton.SetActive(false);

    }
}
