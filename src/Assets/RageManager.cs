/*
 * Runs a timed "rage" sequence for the level-10 player. RageOn starts it, Update advances it each
 * frame, and ReduceHealth applies one hit to the boss. RageOn sets triggeredRage, shows the rage
 * object for whichever character flag is set on theLevel10Player, and plays that character's voice
 * clip. Update then adds frame time to RageTime and checks it against that character's thresholds.
 * Once the hit threshold has passed and bossAppearTiming is at or below zero, ReduceHealth
 * subtracts a per-character amount from the active boss and saves the result to PlayerPrefs.
 */
using UnityEngine;

public class RageManager : MonoBehaviour
{
    public Level10PlayerController theLevel10Player;
    public tenPlatformGen thetenPlatformGen;
    public Level10BossMovement theLevel10BossMovement;
    public NoArrowBossMovement theNoArrowBossMovement;
    public Level10PowerUpManager theLevel10PowerUpManager;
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
    /// Anchor point for the KingVinny rage. RageOn fills it with x and z at zero and the player's
    /// current y, and Update pins the player there each frame until KingFinRage is true.
    /// </summary>
    public Vector3 setPos;
    /// <summary>
    /// Set to true at 16 seconds of the KingVinny rage. While it is false, Update keeps overriding
    /// the King sprites and the player's position.
    /// </summary>
    public bool KingFinRage;
    public Level10LevelManager theLevel10LevelManager;
    public GameObject PauseButton;
    public GameObject ScoreCount;
    public GameObject CoinCount;
    public GameObject NormalVinnyRageMode;
    public GameObject SunnyVinnyRageMode;
    public GameObject CityVinnyRageMode;
    public GameObject CoinnyVinnyRageMode;
    public GameObject EnergyVinnyRageMode;
    public GameObject ToyVinnyRageMode;
    public GameObject MerlionVinnyRageMode;
    public GameObject KingVinnyRageMode;

    public GameObject RageButton; //the rage button is set to UNACTIVE

    /// <summary>
    /// While true, Update advances RageTime and runs the current character's timeline. In this
    /// class only the KingVinny branch sets it back to false.
    /// </summary>
    public bool triggeredRage;
    /// <summary>
    /// Seconds since the rage began, summed from Time.deltaTime. Nothing in this class resets it to
    /// zero.
    /// </summary>
    public float RageTime;

    public CameraShake theCameraShake;

    /// <summary>
    /// Guard that limits ReduceHealth to one hit. This class only ever sets it to true.
    /// </summary>
    public bool reduceHPOnce;
    public int bossHealth;

    /// <summary>
    /// Applies one rage hit to the active boss, chosen by BossV1mode: BossHp on
    /// theLevel10BossMovement when true, otherwise BossV2HP on theNoArrowBossMovement. Update calls
    /// this on every frame past the hit threshold, so the reduceHPOnce guard is what keeps the
    /// damage to one subtraction. Example: EnergyVinny with BossHp 1000 leaves 700, and 700 is
    /// stored.
    /// </summary>
    public void ReduceHealth()
    {
        if (reduceHPOnce == false)
        {
            // The first matching character flag, in this order, sets the damage: Sunny 250, City
            // 200, Original 100, Coinny 250, Energy 300, Toy 200, SG 200, King 5000.
            if (thetenPlatformGen.BossV1mode == true)
            {
                if (theLevel10Player.SunnyVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 250;
                }
                else if (theLevel10Player.CityVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 200;
                }
                else if (theLevel10Player.ORIGINALSVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 100;
                }
                else if (theLevel10Player.CoinnyVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 250;
                }
                else if (theLevel10Player.EnergyVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 300;
                }
                else if (theLevel10Player.ToyVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 200;
                }
                else if (theLevel10Player.SGVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 200;
                }
                else if (theLevel10Player.KingVinny == true)
                {
                    theLevel10BossMovement.BossHp = theLevel10BossMovement.BossHp - 5000;
                }
                // Both boss branches store their result under the same "BossHp" key. If no
                // character flag matched, the unchanged value is still saved.
                PlayerPrefs.SetInt("BossHp", theLevel10BossMovement.BossHp);
            }
            else
            {
                if (theLevel10Player.SunnyVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 250;
                }
                else if (theLevel10Player.CityVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 200;
                }
                else if (theLevel10Player.ORIGINALSVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 100;
                }
                else if (theLevel10Player.CoinnyVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 250;
                }
                else if (theLevel10Player.EnergyVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 300;
                }
                else if (theLevel10Player.ToyVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 200;
                }
                else if (theLevel10Player.SGVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 200;
                }
                else if (theLevel10Player.KingVinny == true)
                {
                    theNoArrowBossMovement.BossV2HP = theNoArrowBossMovement.BossV2HP - 5000;
                }
                PlayerPrefs.SetInt("BossHp", theNoArrowBossMovement.BossV2HP);
            }
        }
        // Set even when no character flag matched, so the first call always uses up the single
        // hit.
        reduceHPOnce = true;
    }
    void Start()
    {
        // Keeps the shake off until a rage timeline turns it on.
        theCameraShake.enabled = false;
    }


    // Update is called once per frame
    void Update()
    {
        if (triggeredRage == true)
        {
            // Frame time accumulates here, so every threshold below is in seconds. At a steady 60
            // frames per second, RageTime reaches 2 after about 120 frames.
            RageTime = RageTime + Time.deltaTime;

            // Each non-King branch has two thresholds. From the first, every frame tries
            // ReduceHealth and enables the shake. From the second, the shake is disabled and the
            // rage object hidden. Past the second threshold both blocks run in the same frame,
            // enabling and then disabling the shake, so it ends off. For Sunny the hit window
            // opens at 2s and the rage ends at 6s.
            if (theLevel10Player.SunnyVinny == true)
            {
                if (RageTime >= 2)
                {
                    // The hit is skipped while bossAppearTiming is above zero. Because this is
                    // checked again every frame, the hit lands on the first frame after the
                    // threshold where the boss timer has run out.
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel10Player.ORIGINALSVinny == true)
            {
                // Original has the shortest timeline: the hit window opens at 0.6s and the rage
                // ends at 3s.
                if (RageTime >= 0.6f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel10Player.CityVinny == true)
            {
                if (RageTime >= 2.5f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel10Player.CoinnyVinny == true)
            {

                if (RageTime >= 1.9f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel10Player.EnergyVinny == true)
            {

                // Energy waits longest before hitting: the window opens at 5s and the rage ends at
                // 9s.
                if (RageTime >= 5f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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

            else if (theLevel10Player.ToyVinny == true)
            {

                if (RageTime >= 4.25f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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
            else if (theLevel10Player.SGVinny == true)
            {

                if (RageTime >= 1.2f)
                {
                    if (thetenPlatformGen.bossAppearTiming <= 0)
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

            else if (theLevel10Player.KingVinny == true)
            {
                // Until the King rage finishes, the front-view sprite is forced on and the player
                // is snapped back to setPos every frame. This holds the player in place whatever
                // physics does.
                if (KingFinRage == false)
                {
                    theLevel10Player.KingVSideView1.SetActive(false);
                    theLevel10Player.KingVFrontView.SetActive(true);
                    theLevel10Player.KingVSideView2.SetActive(false);
                    theLevel10Player.transform.position = setPos;
                }



                if (RageTime >= 2.5f)
                {
                    // From 2.5s the player keeps the "GodMood" tag that RageOn set and floats with
                    // zero gravity.
                    theLevel10Player.tag = "GodMood";
                    theLevel10Player.GetComponent<Rigidbody2D>().gravityScale = 0;
                    // These shakeAmount writes run in order each frame, so the last threshold
                    // passed wins: 0.5 before 5s, 0.2 from 5s, and 0.8 from 12s.
                    theCameraShake.shakeAmount = .5f;
                    theCameraShake.enabled = true;
                }

                if (RageTime >= 5f)
                {
                    theCameraShake.shakeAmount = .2f;
                }

                if (RageTime >= 12f)
                {
                    theCameraShake.shakeAmount = 0.8f;
                }

                if (RageTime >= 14f)
                {
                    // From 14s the shake duration that RageOn set to 40 is cut to zero.
                    theCameraShake.shakeDuration = 0;
                }

                if (RageTime >= 14.3f)
                {
                    //reduce boss hp
                    if (thetenPlatformGen.bossAppearTiming <= 0)
                    {
                        // The King hit lands at 14.3s, after the shake duration is zeroed. The
                        // reduceHPOnce guard absorbs the calls on later frames.
                        ReduceHealth();
                    }
                }


                // At 16s the sequence undoes what RageOn changed: music volumes go to 0.6 and 1,
                // the health bar and HUD are shown, movement is re-enabled and the tag returns to
                // "Player".
                if (RageTime >= 16f)
                {
                    KingFinRage = true; //run king run mode

                    MUZIK.volume = 0.6f;
                    bossMUZIK.volume = 1;

                    healthBar.SetActive(true);

                    KingVinnyRageMode.SetActive(false);
                    theLevel10Player.canMove = true;
                    theLevel10Player.tag = "Player";
                    PauseButton.SetActive(true);
                    ScoreCount.SetActive(true);
                    CoinCount.SetActive(true);

                    // Gravity returns to 0.3 only when the level manager is neither deathing nor
                    // Reviving. Otherwise it stays at the zero set earlier.
                    if (theLevel10LevelManager.deathing == false && theLevel10LevelManager.Reviving == false)
                    {
                        theLevel10Player.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
                    }
                    theCameraShake.enabled = false;
                    // Clearing the flag stops Update's rage branch, so this restore block runs
                    // only once.
                    triggeredRage = false;
                }
            }

        }
    }
    /// <summary>
    /// Starts a rage for the current character. The first matching flag, in this order, picks the
    /// rage object and voice clip. Update handles all the timing afterwards.
    /// </summary>
    public void RageOn()
    {
        triggeredRage = true;

        if (theLevel10Player.ORIGINALSVinny == true)
        {
            NormalVinnyRageMode.SetActive(true);
            originalV.Play();
        }
        else if (theLevel10Player.SunnyVinny == true)
        {
            SunnyVinnyRageMode.SetActive(true);
            sunnyV.Play();
        }
        else if (theLevel10Player.CityVinny == true)
        {
            CityVinnyRageMode.SetActive(true);
            cityV.Play();
        }
        else if (theLevel10Player.CoinnyVinny == true)
        {
            CoinnyVinnyRageMode.SetActive(true);
            coinnyV.Play();
        }
        else if (theLevel10Player.EnergyVinny == true)
        {
            EnergyVinnyRageMode.SetActive(true);
            energyV.Play();
        }
        else if (theLevel10Player.ToyVinny == true)
        {
            ToyVinnyRageMode.SetActive(true);
            toyV.Play();
        }
        else if (theLevel10Player.SGVinny == true)
        {
            MerlionVinnyRageMode.SetActive(true);
            SGV.Play();
        }
        else if (theLevel10Player.KingVinny == true)
        {
            // In the King path, the player is frozen, both music tracks are muted, the health bar
            // is hidden and the three power-up countdowns are zeroed before the sequence plays.
            theLevel10Player.canMove = false; //freeze the player
            MUZIK.volume = 0;
            bossMUZIK.volume = 0;
            healthBar.SetActive(false);
            theLevel10PowerUpManager.x2CoinCountdown = 0;
            theLevel10PowerUpManager.NormalShieldCountdown = 0;
            theLevel10PowerUpManager.ATKCountdown = 0;
            KingV.Play();
            PauseButton.SetActive(false);
            ScoreCount.SetActive(false);
            CoinCount.SetActive(false);
            theLevel10Player.tag = "GodMood";

            // Centres the player on x = 0 at the current height. Update keeps snapping the player
            // back to this point until KingFinRage is set.
            setPos = new Vector3(0, theLevel10Player.transform.position.y, 0);
            theLevel10Player.transform.position = setPos;
            KingVinnyRageMode.SetActive(true);
            // Update cuts this duration to zero at 14s.
            theCameraShake.shakeDuration = 40; //40 seconds
        }

        // The rage button is hidden for every character once a rage starts.
        RageButton.SetActive(false);


    }





}
