/*
 * Runs the level's rage ability. RageOn shows the effect object and plays the voice clip for
 * whichever character flag is set on the player, hides the rage button and starts the timeline.
 * Update then advances RageTime each frame and, at per-character thresholds, turns camera shake on
 * or off, hides the effect and calls ReduceHealth. ReduceHealth subtracts a per-character amount
 * from the boss that BossV1mode on the platform generator selects, and saves the result under the
 * "BossHp" PlayerPrefs key. The King character runs a longer scripted sequence: it pins the player
 * at x = 0, mutes the music and hides the HUD, then restores all of them at 16 seconds.
 */
using UnityEngine;


public class RageManager40 : MonoBehaviour {
    public Level40PlayerController theLevel40Player;
    public fourtyPlatformGen thefourtyPlatformGen;
    public Level40BossMovement theLevel40BossMovement;
    public Level40LevelManager theLevel40LevelManager;
    public Level40NoArrowBossMovement theLevel40NoArrowBossMovement;
    public Level40PowerUpManager theLevel40PowerUpManager;
    /// <summary>
    /// Voice clips, one per character; RageOn plays only the clip that matches the player's flag.
    /// </summary>
    public AudioSource originalV;
    public AudioSource sunnyV;
    public AudioSource cityV;
    public AudioSource coinnyV;
    public AudioSource energyV;
    public AudioSource toyV;
    public AudioSource SGV;
    public AudioSource KingV;
    /// <summary>
    /// MUZIK and bossMUZIK are muted only by the King sequence, which sets them back to 0.6 and 1
    /// when it ends; the other characters leave them alone.
    /// </summary>
    public AudioSource MUZIK;
    public AudioSource bossMUZIK;
    public GameObject healthBar;
    /// <summary>
    /// Position captured by RageOn for the King sequence, with x forced to 0 and y kept. Update
    /// writes it back to the player every frame until KingFinRage is set, which holds the player in
    /// place.
    /// </summary>
    public Vector3 setPos;
    /// <summary>
    /// Set once the King sequence reaches 16 seconds, which stops the per-frame sprite swap and
    /// pinning. Nothing in this class clears it.
    /// </summary>
    public bool KingFinRage;
    public GameObject PauseButton;
    public GameObject ScoreCount;
    public GameObject CoinCount;

    /// <summary>
    /// Effect objects, one per character. RageOn switches one on, and Update switches it off at
    /// that character's end time.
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
    /// Gate for Update's rage timeline. RageOn sets it and only the King branch clears it, so for
    /// the other characters Update keeps running their branch every frame after the effect has
    /// ended.
    /// </summary>
    public bool triggeredRage;
    /// <summary>
    /// Seconds since the rage started, summed from Time.deltaTime. Nothing here resets it, so a
    /// second RageOn call continues from the old value and every threshold already passed fires at
    /// once.
    /// </summary>
    public float RageTime;
    public CameraShake theCameraShake;
    /// <summary>
    /// Latch that limits ReduceHealth to one subtraction. It is set even when no character flag
    /// matched, and this class never clears it.
    /// </summary>
    public bool reduceHPOnce;
    public int bossHealth;

    /// <summary>
    /// Applies the rage damage once. The amount comes from the first matching flag, checked in this
    /// order: Sunny 200, City 250, Originals 100, Coinny 250, Energy 300, Toy 200, SG 200, King
    /// 5000. Update calls this every frame past a character's hit time, so the latch is what limits
    /// it to one hit. For example, a boss at 1200 HP hit by Energy ends at 900, and 900 is saved.
    /// </summary>
    public void ReduceHealth()
    {
        if (!reduceHPOnce)
        {
            // BossV1mode selects the arrow boss's BossHp; otherwise the no-arrow boss's BossV2HP
            // takes the same amounts.
            if (thefourtyPlatformGen.BossV1mode) {

                if (theLevel40Player.SunnyVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 200;
                }
                else if (theLevel40Player.CityVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 250;
                }
                else if (theLevel40Player.ORIGINALSVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 100;
                }
                else if (theLevel40Player.CoinnyVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 250;
                }
                else if (theLevel40Player.EnergyVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 300;
                }
                else if (theLevel40Player.ToyVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 200;
                }
                else if (theLevel40Player.SGVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 200;
                }
                else if (theLevel40Player.KingVinny == true)
                {
                    theLevel40BossMovement.BossHp -= 5000;
                }
                // The value is saved as computed and can go below zero; for example, 3000 hit by
                // King gives -2000.
                PlayerPrefs.SetInt("BossHp", theLevel40BossMovement.BossHp);

            }
            else {
                if (theLevel40Player.SunnyVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel40Player.CityVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel40Player.ORIGINALSVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 100;
                }
                else if (theLevel40Player.CoinnyVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 250;
                }
                else if (theLevel40Player.EnergyVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 300;
                }
                else if (theLevel40Player.ToyVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel40Player.SGVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 200;
                }
                else if (theLevel40Player.KingVinny == true)
                {
                    theLevel40NoArrowBossMovement.BossV2HP -= 5000;
                }
                // Both branches write to the same "BossHp" key, so whichever boss was hit
                // overwrites it.
                PlayerPrefs.SetInt("BossHp", theLevel40NoArrowBossMovement.BossV2HP);
            }
        }
        // This runs after the guarded block, so the first call always closes the latch, even when
        // no flag matched and the boss took nothing.
        reduceHPOnce = true;
    }
    void Start()
    {
        // Shake starts off; Update enables it only during a rage.
        theCameraShake.enabled = false;
    }

    void Update()
    {
        
        if (triggeredRage)
        {
            RageTime += Time.deltaTime;
            // Each non-King branch follows the same pattern. From its hit time, Update attempts
            // the damage and enables shake on every frame. From its end time, it disables shake
            // and hides the effect. Sunny hits at 2 s and ends at 6 s.
            if (theLevel40Player.SunnyVinny == true)
            {
                if (RageTime >= 2)
                {
                    // Damage lands only once bossAppearTiming is at or below 0. If the boss has
                    // not appeared yet, later frames retry, because ReduceHealth has not latched
                    // and the rage is still triggered.
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                    theCameraShake.enabled = true;
                }
                // Past 6 s both blocks run in the same frame, so shake is switched on and then
                // off, and it stays off.
                if (RageTime >= 6)
                {
                    theCameraShake.enabled = false;
                    SunnyVinnyRageMode.SetActive(false);
                }
            }
            else if (theLevel40Player.ORIGINALSVinny == true)
            {
                // Originals hits at 0.6 s and ends at 3 s.
                if (RageTime >= 0.6)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.CityVinny == true)
            {
                // City hits at 2.5 s and ends at 6 s.
                if (RageTime >= 2.5)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.CoinnyVinny == true)
            {
                // Coinny hits at 1.9 s and ends at 6 s.
                if (RageTime >= 1.9f)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.EnergyVinny == true)
            {
                // Energy has the longest non-King timeline: it hits at 5 s and ends at 9 s.
                if (RageTime >= 5)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.ToyVinny == true)
            {
                // Toy hits at 4.25 s and ends at 8 s.
                if (RageTime >= 4.25)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.SGVinny == true)
            {
                // SG hits at 1.2 s and ends at 4 s, and hides the Merlion effect object.
                if (RageTime >= 1.2)
                {
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel40Player.KingVinny == true)
            {
                // Until the sequence finishes, every frame forces the front-facing sprite and
                // snaps the player back to setPos.
                if (KingFinRage == false)
                {
                    theLevel40Player.KingVSideView1.SetActive(false);
                    theLevel40Player.KingVFrontView.SetActive(true);
                    theLevel40Player.KingVSideView2.SetActive(false);
                    theLevel40Player.transform.position = setPos;
                }
                // From 2.5 s the player is tagged GodMood, gravity is turned off and shake is set
                // to 0.5. The later blocks overwrite shakeAmount in the same frame, so the amount
                // in effect is 0.5 from 2.5 s, 0.2 from 5 s and 0.8 from 12 s.
                if (RageTime >= 2.5f)
                {
                    theLevel40Player.tag = "GodMood";
                    theLevel40Player.GetComponent<Rigidbody2D>().gravityScale = 0;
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
                if (RageTime >= 14)
                {
                    // At 14 s, shakeDuration drops from the 40 set in RageOn to 0, while shake
                    // stays enabled until 16 s.
                    theCameraShake.shakeDuration = 0;
                }
                 if (RageTime >= 14.3f)
                {
                    // The 5000 damage lands at 14.3 s. It still depends on bossAppearTiming and on
                    // the once-only latch.
                    if (thefourtyPlatformGen.bossAppearTiming <= 0)
                    {
                        ReduceHealth();
                    }
                }
                if (RageTime >= 16)
                {
                    // At 16 s this block undoes the changes RageOn made and clears triggeredRage,
                    // so it runs once per rage.
                    KingFinRage = true;
                    MUZIK.volume = 0.6f;
                    bossMUZIK.volume = 1;
                    healthBar.SetActive(true);
                    KingVinnyRageMode.SetActive(false);
                    theLevel40Player.canMove = true;
                    theLevel40Player.tag = "Player";
                    PauseButton.SetActive(true);
                    ScoreCount.SetActive(true);
                    CoinCount.SetActive(true);
                    // Gravity is set back to 0.3 only when the level manager reports neither dying
                    // nor reviving; otherwise it stays at 0.
                    if (theLevel40LevelManager.deathing == false && theLevel40LevelManager.Reviving == false)
                    {
                        theLevel40Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
                    }
                    theCameraShake.enabled = false;
                    triggeredRage = false;
                }

            }
        }
    }
    /// <summary>
    /// Starts a rage. It sets the trigger flag, then shows the effect and plays the clip for the
    /// first matching flag. Flags are checked from Originals first, which differs from
    /// ReduceHealth's order and matters only if several flags are true. It does not reset RageTime
    /// or reduceHPOnce.
    /// </summary>
    public void RageOn()
    {
        triggeredRage = true;
        if (theLevel40Player.ORIGINALSVinny == true)
        {
            NormalVinnyRageMode.SetActive(true);
            originalV.Play();
        }
        else if (theLevel40Player.SunnyVinny == true)
        {
            SunnyVinnyRageMode.SetActive(true);
            sunnyV.Play();
        }
        else if (theLevel40Player.CityVinny == true)
        {
            CityVinnyRageMode.SetActive(true);
            cityV.Play();
        }
        else if (theLevel40Player.CoinnyVinny == true)
        {
            CoinnyVinnyRageMode.SetActive(true);
            coinnyV.Play();
        }
        else if (theLevel40Player.EnergyVinny == true)
        {
            EnergyVinnyRageMode.SetActive(true);
            energyV.Play();
        }
        else if (theLevel40Player.ToyVinny == true)
        {
            ToyVinnyRageMode.SetActive(true);
            toyV.Play();
        }
        else if (theLevel40Player.SGVinny == true)
        {
            MerlionVinnyRageMode.SetActive(true);
            SGV.Play();
        }
        else if (theLevel40Player.KingVinny == true)
        {
            // King setup freezes movement, mutes both music sources, hides the health bar and HUD,
            // and zeroes three power-up countdowns.
            theLevel40Player.canMove = false;
            MUZIK.volume = 0;
            bossMUZIK.volume = 0;
            healthBar.SetActive(false);
            theLevel40PowerUpManager.x2CoinCountdown = 0;
            theLevel40PowerUpManager.NormalShieldCountdown = 0;
            theLevel40PowerUpManager.ATKCountdown = 0;
            KingV.Play();
            PauseButton.SetActive(false);
            ScoreCount.SetActive(false);
            CoinCount.SetActive(false);
            theLevel40Player.tag = "GodMood";
            // Keeps the current y and forces x to 0; Update keeps restoring this position until
            // the sequence ends.
            setPos = new Vector3(0, theLevel40Player.transform.position.y, 0);
            theLevel40Player.transform.position = (setPos);
            KingVinnyRageMode.SetActive(true);
            // Set to 40 here; Update sets it to 0 at 14 s.
            theCameraShake.shakeDuration = 40;
        }
        // The button is hidden for every character, and nothing in this class shows it again.
        RageButton.SetActive(false);
    }
}
