/*
 * Runs the same timed special attack for level 30. RageOn shows the active variant's effect and
 * sound, and Update accumulates RageTime and, at per-variant thresholds, deals one boss hit via
 * ReduceHealth, toggles camera shake and hides the effect. Variant flags on the player are tested
 * in a fixed if/else order, so the first true flag wins. The King variant freezes and centres the
 * player, hides the HUD and mutes music until 16 seconds, then restores them. Damage needs
 * bossAppearTiming at or below zero and is limited to one hit by the reduceHPOnce latch.
 */
using UnityEngine;
using UnityEngine.UI;

public class RageManager30 : MonoBehaviour
{
    /// <summary>
    /// Player controller whose variant flags choose the branch everywhere, and whose tag, position,
    /// gravity and canMove the King sequence changes.
    /// </summary>
    public Level30PlayerController theLevel30Player;
    /// <summary>
    /// Provides BossV1mode, which selects which boss form is damaged, and bossAppearTiming, which
    /// gates damage until it reaches zero or less.
    /// </summary>
    public thirtyPlatformGen thethirtyPlatformGen;
    public Level30BossMovement theLevel30BossMovement;
    public Level30NoArrowBossMovement theLevel30NoArrowBossMovement;
    /// <summary>
    /// deathing and Reviving on this manager decide whether gravity is restored at the end of the
    /// King sequence.
    /// </summary>
    public Level30LevelManager theLevel30LevelManager;
    /// <summary>
    /// The King sequence zeroes three of its countdowns at the start.
    /// </summary>
    public Level30PowerUpManager theLevel30PowerUpManager;
    /// <summary>
    /// Per-variant sound sources played by RageOn. The two music sources are set to 0 by the King
    /// sequence and back to 0.6 and 1 at its end.
    /// </summary>
    public AudioSource originalV, sunnyV, cityV, coinnyV, energyV, toyV, SGV, KingV, MUZIK, bossMUZIK;
    public GameObject healthBar;
    /// <summary>
    /// Pinned position for the King sequence, with x and z at 0 and y taken from the player at
    /// RageOn. A player at (-4, 2, 0) is held at (0, 2, 0).
    /// </summary>
    public Vector3 setPos;
    /// <summary>
    /// Set true at 16 s. While it is false, Update forces the front view and the pinned position
    /// each frame.
    /// </summary>
    public bool KingFinRage;

    /// <summary>
    /// HUD hidden for the King sequence and shown again afterwards.
    /// </summary>
    public GameObject PauseButton, ScoreCount, CoinCount;

    /// <summary>
    /// Per-variant effect objects, turned on by RageOn and off by Update at each variant's end
    /// time. RageButton is hidden once rage starts.
    /// </summary>
    public GameObject KingVinnyRageMode, NormalVinnyRageMode, SunnyVinnyRageMode, CityVinnyRageMode, CoinnyVinnyRageMode, EnergyVinnyRageMode, ToyVinnyRageMode, MerlionVinnyRageMode, RageButton;
    /// <summary>
    /// Gate for Update. RageOn sets it, and in this class it is cleared only when the King sequence
    /// ends.
    /// </summary>
    public bool triggeredRage;
    /// <summary>
    /// Elapsed rage time in seconds from summed Time.deltaTime, used by every threshold below.
    /// </summary>
    public float RageTime;
    public CameraShake theCameraShake;

    /// <summary>
    /// Once true, ReduceHealth does nothing, so the boss takes one hit per rage however many frames
    /// the damage window lasts.
    /// </summary>
    public bool reduceHPOnce;
    public int bossHealth;
    /// <summary>
    /// Deducts the active variant's damage from BossHp when BossV1mode is set, otherwise from
    /// BossV2HP, then saves the result under PlayerPrefs "BossHp". Level 30 swaps two values
    /// against level 20: Sunny deals 200 and City 250. Original still deals 100, Coinny 250, Energy
    /// 300, Toy and SG 200, and King 5000. For example, City against 600 leaves 350.
    /// </summary>
    public void ReduceHealth()
    {
        if(reduceHPOnce == false)
        {
            if(thethirtyPlatformGen.BossV1mode == true)
            {
                if (theLevel30Player.SunnyVinny)
                {
                    theLevel30BossMovement.BossHp -= 200;
                }
                else if (theLevel30Player.CityVinny)
                {
                    theLevel30BossMovement.BossHp -= 250;
                }
                else if (theLevel30Player.ORIGINALSVinny)
                {
                    theLevel30BossMovement.BossHp -= 100;
                }
                else if (theLevel30Player.CoinnyVinny)
                {
                    theLevel30BossMovement.BossHp -= 250;
                }
                else if (theLevel30Player.EnergyVinny)
                {
                    theLevel30BossMovement.BossHp -= 300;
                }
                else if (theLevel30Player.ToyVinny)
                {
                    theLevel30BossMovement.BossHp -= 200;
                }
                else if (theLevel30Player.SGVinny)
                {
                    theLevel30BossMovement.BossHp -= 200;
                }
                else if (theLevel30Player.KingVinny)
                {
                    theLevel30BossMovement.BossHp -= 5000;
                }
                // Saves after subtracting, and saves the unchanged value if no flag matched.
                PlayerPrefs.SetInt("BossHp", theLevel30BossMovement.BossHp);
            }
            else
            {
                if (theLevel30Player.SunnyVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel30Player.CityVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel30Player.ORIGINALSVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 100;
                }
                else if (theLevel30Player.CoinnyVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel30Player.EnergyVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 300;
                }
                else if (theLevel30Player.ToyVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel30Player.SGVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel30Player.KingVinny)
                {
                    theLevel30NoArrowBossMovement.BossV2HP -= 5000;
                }
                PlayerPrefs.SetInt("BossHp", theLevel30NoArrowBossMovement.BossV2HP);
            }
        }
        // Latched even if nothing was subtracted, and this class never clears it.
        reduceHPOnce = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Shake is off until a rage window turns it on.
        theCameraShake.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (triggeredRage == true)
        {
            // Updated first, so every check in this frame uses the new total.
            RageTime += Time.deltaTime;
            //turn off the effects
            if (theLevel30Player.SunnyVinny)
            {
                // Both checks run each frame. Past 6 s shake is enabled and then disabled, and the
                // later disable is what remains.
                if(RageTime >= 2.0f)
                {
                    // Skipping the call before the boss appears leaves the latch unset, so the hit
                    // still lands on a later frame once the boss is present.
                    if(thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.ORIGINALSVinny)
            {
                // Shortest window of all variants: damage at 0.6 s, effect gone at 3 s.
                if (RageTime >= 0.6f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.CityVinny)
            {
                if (RageTime >= 2.5f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.CoinnyVinny)
            {
                if (RageTime >= 1.9f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.EnergyVinny)
            {
                // Latest non-King damage, at 5 s, with the effect cleared at 9 s.
                if (RageTime >= 5f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.ToyVinny)
            {
                if (RageTime >= 4.25f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.SGVinny)
            {
                if (RageTime >= 1.2f)
                {
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel30Player.KingVinny)
            {

                // Holds the player at setPos with the front view every frame until the sequence
                // finishes, cancelling any movement.
                if (KingFinRage == false)
                {
                    theLevel30Player.KingVSideView1.SetActive(false);
                    theLevel30Player.KingVFrontView.SetActive(true);
                    theLevel30Player.KingVSideView2.SetActive(false);
                    theLevel30Player.transform.position = setPos;
                }
                // Gravity off and shake on from 2.5 s. Shake amount is reassigned by later blocks
                // in the same frame, so after 12 s the final value each frame is 0.8.
                if (RageTime >= 2.5f)
                {
                    theLevel30Player.tag = "GodMood";
                    theLevel30Player.GetComponent<Rigidbody2D>().gravityScale = 0;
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
                    // Drops shakeDuration from the 40 set in RageOn to 0 at 14 s.
                    theCameraShake.shakeDuration = 0;
                }
                if (RageTime >= 14.3f)
                {
                    // The King hit lands at 14.3 s, provided the boss has appeared.
                    if (thethirtyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                }
                // Runs after the 2.5 s block in the same frame, so its restore of tag, gravity,
                // volumes and HUD overrides the GodMood tag and zero gravity set just above.
                if (RageTime >= 16.0f)
                {
                    KingFinRage = true;
                    MUZIK.volume = 0.6f;
                    bossMUZIK.volume = 1f;
                    healthBar.SetActive(true);
                    KingVinnyRageMode.SetActive(false);
                    theLevel30Player.canMove = true;
                    theLevel30Player.tag = "Player";
                    PauseButton.SetActive(true);
                    ScoreCount.SetActive(true);
                    CoinCount.SetActive(true);
                    // Gravity is restored to 0.3 only when neither deathing nor Reviving is set,
                    // and is otherwise left at 0.
                    if (theLevel30LevelManager.deathing == false && theLevel30LevelManager.Reviving == false)
                    { theLevel30Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f; }
                    theCameraShake.enabled = false;
                    // Cleared last, which ends the King sequence and stops further Update work.
                    triggeredRage = false;
                }
            }
        }
    }
    /// <summary>
    /// Sets the gate Update reads, then shows the effect and plays the sound for the first true
    /// variant flag. Original is checked before Sunny here, the reverse of Update's order.
    /// </summary>
    public void RageOn()
    {
        triggeredRage = true;
        if (theLevel30Player.ORIGINALSVinny)
        {
            NormalVinnyRageMode.SetActive(true);
            originalV.Play();
        }
        else if (theLevel30Player.SunnyVinny)
        {
            SunnyVinnyRageMode.SetActive(true);
            sunnyV.Play();
        }
        else if (theLevel30Player.CityVinny)
        {
            CityVinnyRageMode.SetActive(true);
            cityV.Play();
        }
        else if(theLevel30Player.CoinnyVinny)
        {
            CoinnyVinnyRageMode.SetActive(true);
            coinnyV.Play();
        }
        else if (theLevel30Player.EnergyVinny)
        {
            EnergyVinnyRageMode.SetActive(true);
            energyV.Play();
        }
        else if (theLevel30Player.ToyVinny)
        {
            ToyVinnyRageMode.SetActive(true);
            toyV.Play();
        }
        else if (theLevel30Player.SGVinny)
        {
            MerlionVinnyRageMode.SetActive(true);
            SGV.Play();
        }
        else if (theLevel30Player.KingVinny)
        {
            // King only: movement blocked, music muted, health bar and HUD hidden, power-up
            // countdowns zeroed. Update restores all except the countdowns at 16 s.
            theLevel30Player.canMove = false;
            MUZIK.volume = 0.0f;
            bossMUZIK.volume = 0f;
            healthBar.SetActive(false);
            theLevel30PowerUpManager.x2CoinCountdown = 0;
            theLevel30PowerUpManager.NormalShieldCountdown = 0;
            theLevel30PowerUpManager.ATKCountdown = 0;
            KingV.Play();
            PauseButton.SetActive(false);
            ScoreCount.SetActive(false);
            CoinCount.SetActive(false);
            theLevel30Player.tag = "GodMood";
            // Stores the centred position that Update re-applies while KingFinRage is false.
            setPos = new Vector3(0,theLevel30Player.transform.position.y,0);
            theLevel30Player.transform.position = setPos;
            KingVinnyRageMode.SetActive(true);
            // Lowered to 0 by Update at 14 s.
            theCameraShake.shakeDuration = 40;
        }
        // Hidden for every variant, even when no flag matched.
        RageButton.SetActive(false);

    }
}
