/*
 * Runs the level's rage ability. RageOn picks the active character by flag, shows its effect,
 * plays its clip and hides the rage button. Update then advances RageTime each frame and, at that
 * character's thresholds, applies boss damage through ReduceHealth, toggles camera shake and hides
 * the effect. ReduceHealth subtracts once and stores the result under the "BossHp" PlayerPrefs
 * key. King runs a longer sequence that pins the player at x = 0, mutes the music and hides the
 * HUD, then restores everything at 16 seconds.
 */
using UnityEngine;


public class RageManager70 : MonoBehaviour {
    public Level70PlayerController theLevel70Player;
    public seventyPlatformGen theseventyPlatformGen;
    public Level70BossMovement theLevel70BossMovement;
    public Level70LevelManager theLevel70LevelManager;
    public Level70PowerUpManager theLevel70PowerUpManager;
    public AudioSource originalV;
    public AudioSource sunnyV;
    public AudioSource cityV;
    public AudioSource coinnyV;
    public AudioSource energyV;
    public AudioSource toyV;
    public AudioSource SGV;
    public AudioSource KingV;
    public AudioSource MUZIK;
    public AudioSource bossMUZIK;
    public GameObject healthBar;
    /// <summary>
    /// Recorded by RageOn with x set to 0 and y kept, and written back to the player each frame
    /// until KingFinRage is set.
    /// </summary>
    public Vector3 setPos;
    /// <summary>
    /// Becomes true at the end of the King sequence and stays true, because this class never resets
    /// it.
    /// </summary>
    public bool KingFinRage;
    public GameObject PauseButton;
    public GameObject ScoreCount;
    public GameObject CoinCount;

    /// <summary>
    /// Effect objects, one per character. RageOn activates one, and Update deactivates it at that
    /// character's end time.
    /// </summary>
    public GameObject KingVinnyRageMode;
    public GameObject NormalVinnyRageMode;
    public GameObject SunnyVinnyRageMode;
    public GameObject CityVinnyRageMode;
    public GameObject CoinnyVinnyRageMode;
    public GameObject EnergyVinnyRageMode;
    public GameObject ToyVinnyRageMode;
    public GameObject MerlionVinnyRageMode;
    public GameObject RageButton;
    /// <summary>
    /// Keeps Update's timeline running. Only the King branch clears it, so the other branches
    /// repeat every frame after they finish.
    /// </summary>
    public bool triggeredRage;
    /// <summary>
    /// Rage time in seconds from Time.deltaTime. Nothing here zeroes it, so a later RageOn resumes
    /// from the old total.
    /// </summary>
    public float RageTime;
    public CameraShake theCameraShake;
    /// <summary>
    /// Ensures a single subtraction per component lifetime: ReduceHealth sets it on its first call,
    /// and nothing here clears it.
    /// </summary>
    public bool reduceHPOnce;
    public int bossHealth;

    /// <summary>
    /// Takes the first matching flag's amount off BossHp once: Sunny 200, City 200, Originals 100,
    /// Coinny 250, Energy 300, Toy 200, SG 250, King 5000. Repeated calls from Update do nothing
    /// after the first. For example, 1000 HP hit by SG leaves 750, which is then saved.
    /// </summary>
    public void ReduceHealth()
    {
        if (!reduceHPOnce)
        {
            if (theLevel70Player.SunnyVinny == true)
            {
                theLevel70BossMovement.BossHp -= 200;
            }
            else if (theLevel70Player.CityVinny == true)
            {
                theLevel70BossMovement.BossHp -= 200;
            }
            else if (theLevel70Player.ORIGINALSVinny == true)
            {
                theLevel70BossMovement.BossHp -= 100;
            }
            else if (theLevel70Player.CoinnyVinny == true)
            {
                theLevel70BossMovement.BossHp -= 250;
            }
            else if (theLevel70Player.EnergyVinny == true)
            {
                theLevel70BossMovement.BossHp -= 300;
            }
            else if (theLevel70Player.ToyVinny == true)
            {
                theLevel70BossMovement.BossHp -= 200;
            }
            else if (theLevel70Player.SGVinny == true)
            {
                theLevel70BossMovement.BossHp -= 250;
            }
            else if (theLevel70Player.KingVinny == true)
            {
                theLevel70BossMovement.BossHp -= 5000;
            }
            // The stored value can drop below zero; for example, 4000 hit by King gives -1000.
            PlayerPrefs.SetInt("BossHp", theLevel70BossMovement.BossHp);
        }
        // This sits outside the guard, so the first call closes the latch even if no flag matched.
        reduceHPOnce = true;
    }
    void Start()
    {
        // Shake begins disabled and is enabled only inside a rage branch.
        theCameraShake.enabled = false;
    }

    void Update()
    {
        
        if (triggeredRage)
        {
            RageTime += Time.deltaTime;
            // Each non-King branch follows two thresholds. From the hit time it tries the damage
            // and enables shake every frame; from the end time it disables shake and hides the
            // effect. Sunny hits at 2 s and ends at 6 s.
            if (theLevel70Player.SunnyVinny == true)
            {
                if (RageTime >= 2)
                {
                    // No damage is attempted while bossAppearTiming is positive, and the latch
                    // stays open, so the hit can still land on a later frame.
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                // Past 6 s, shake is enabled and then disabled in the same frame, and it stays
                // off.
                if (RageTime >= 6)
                {
                    theCameraShake.enabled = false;
                    SunnyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.ORIGINALSVinny == true)
            {
                // Originals hits at 0.6 s and ends at 3 s.
                if (RageTime >= 0.6)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 3)
                {
                    theCameraShake.enabled = false;
                    NormalVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.CityVinny == true)
            {
                if (RageTime >= 2.5)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 6)
                {
                    theCameraShake.enabled = false;
                    CityVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.CoinnyVinny == true)
            {
                if (RageTime >= 1.9f)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 6)
                {
                    theCameraShake.enabled = false;
                    CoinnyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.EnergyVinny == true)
            {
                // Energy hits at 5 s and ends at 9 s.
                if (RageTime >= 5)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 9)
                {
                    theCameraShake.enabled = false;
                    EnergyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.ToyVinny == true)
            {
                if (RageTime >= 4.25)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 8)
                {
                    theCameraShake.enabled = false;
                    ToyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.SGVinny == true)
            {
                // SG hits at 1.2 s and ends at 4 s, and uses the Merlion effect object.
                if (RageTime >= 1.2)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 4)
                {
                    theCameraShake.enabled = false;
                    MerlionVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel70Player.KingVinny == true)
            {
                // Each frame until the sequence ends, the front sprite is shown and the player is
                // moved back to setPos.
                if (KingFinRage == false)
                {
                    theLevel70Player.KingVSideView1.SetActive(false);
                    theLevel70Player.KingVFrontView.SetActive(true);
                    theLevel70Player.KingVSideView2.SetActive(false);
                    theLevel70Player.transform.position = setPos;
                }
                // From 2.5 s the player is tagged GodMood with gravity off. Because later blocks
                // overwrite shakeAmount in the same frame, the shake is 0.5 until 5 s, 0.2 until
                // 12 s and 0.8 after that.
                if (RageTime >= 2.5f)
                {
                    theLevel70Player.tag = "GodMood";
                    theLevel70Player.GetComponent<Rigidbody2D>().gravityScale = 0;
                    theCameraShake.shakeAmount = 0.5f;
                    theCameraShake.enabled = true;
                }
                if (RageTime >= 5f)
                {
                    theCameraShake.shakeAmount = 0.2f;
                }
                if (RageTime >= 12f)
                {
                    theCameraShake.shakeAmount = 0.8f;
                }
                // shakeDuration, set to 40 by RageOn, is zeroed at 14 s, while shake stays enabled
                // until 16 s.
                if (RageTime >= 14)
                {
                    theCameraShake.shakeDuration = 0;
                }
                 // The 5000 damage lands at 14.3 s if bossAppearTiming permits and the latch is
                 // still open.
                 if (RageTime >= 14.3f)
                {
                    if (theseventyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                }
                if (RageTime >= 16)
                {
                    // At 16 s this block restores the music, HUD, movement and tag, then clears
                    // triggeredRage so it runs only once.
                    KingFinRage = true;
                    MUZIK.volume = 0.6f;
                    bossMUZIK.volume = 1;
                    healthBar.SetActive(true);
                    KingVinnyRageMode.SetActive(false);
                    theLevel70Player.canMove = true;
                    theLevel70Player.tag = "Player";
                    PauseButton.SetActive(true);
                    ScoreCount.SetActive(true);
                    CoinCount.SetActive(true);
                    // Gravity returns to 0.3 only when the level manager shows neither dying nor
                    // reviving.
                    if (theLevel70LevelManager.deathing == false && theLevel70LevelManager.Reviving == false)
                    {
                        theLevel70Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
                    }
                    theCameraShake.enabled = false;
                    triggeredRage = false;
                }

            }
        }
    }
    /// <summary>
    /// Starts the rage for the first matching flag, checked from Originals first, unlike
    /// ReduceHealth's order. RageTime and reduceHPOnce are not reset.
    /// </summary>
    public void RageOn()
    {
        triggeredRage = true;
        if (theLevel70Player.ORIGINALSVinny == true)
        {
            NormalVinnyRageMode.SetActive(true);
            originalV.Play();
        }
        else if (theLevel70Player.SunnyVinny == true)
        {
            SunnyVinnyRageMode.SetActive(true);
            sunnyV.Play();
        }
        else if (theLevel70Player.CityVinny == true)
        {
            CityVinnyRageMode.SetActive(true);
            cityV.Play();
        }
        else if (theLevel70Player.CoinnyVinny == true)
        {
            CoinnyVinnyRageMode.SetActive(true);
            coinnyV.Play();
        }
        else if (theLevel70Player.EnergyVinny == true)
        {
            EnergyVinnyRageMode.SetActive(true);
            energyV.Play();
        }
        else if (theLevel70Player.ToyVinny == true)
        {
            ToyVinnyRageMode.SetActive(true);
            toyV.Play();
        }
        else if (theLevel70Player.SGVinny == true)
        {
            MerlionVinnyRageMode.SetActive(true);
            SGV.Play();
        }
        else if (theLevel70Player.KingVinny == true)
        {
            // King setup freezes movement, mutes both music sources, hides the health bar and HUD,
            // and zeroes three power-up countdowns.
            theLevel70Player.canMove = false;
            MUZIK.volume = 0;
            bossMUZIK.volume = 0;
            healthBar.SetActive(false);
            theLevel70PowerUpManager.x2CoinCountdown = 0;
            theLevel70PowerUpManager.NormalShieldCountdown = 0;
            theLevel70PowerUpManager.ATKCountdown = 0;
            KingV.Play();
            PauseButton.SetActive(false);
            ScoreCount.SetActive(false);
            CoinCount.SetActive(false);
            theLevel70Player.tag = "GodMood";
            // Keeps y and sets x to 0; Update holds the player at this point.
            setPos = new Vector3(0, theLevel70Player.transform.position.y, 0);
            theLevel70Player.transform.position = (setPos);
            KingVinnyRageMode.SetActive(true);
            theCameraShake.shakeDuration = 40;
        }
        // Hidden for every character; this class never shows it again.
        RageButton.SetActive(false);
    }
}
