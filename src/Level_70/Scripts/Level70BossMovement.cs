/*
 * Drives the level's boss. After a summoning rise, it paces back and forth along x between -1 and
 * 1 and pauses at each end. Its hit points are mirrored to a slider and to PlayerPrefs every
 * frame. The scene name picks the calm or angry variant, which sets HP, speed, and which face,
 * body and siren objects are used. Elapsed time splits the fight into a hardened phase and a
 * healing phase, and that phase is pushed into the platform generator. Each "Coin ATK" trigger
 * costs one HP, and in the healing phase each stop at the right end restores three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level70BossMovement : MonoBehaviour
{
    public seventyPlatformGen theseventyPlatformGen;
    public GameObject target;
    public GameObject originalBoss;
    public bool followTarget;
    public float followBelow;
    public float speed;
    /// <summary>
    /// Seconds left in the current pause at an edge. It counts down only while the boss is clamped
    /// at x = 1 or x = -1, and it is reset to 3 when the boss turns, so an inspector value affects
    /// only the first pause.
    /// </summary>
    public float Pausecountdown;
    public bool runOnce;
    public bool firstShoot;
    public bool secondShoot;
    public bool thirdShoot;
    public bool fourthShoot;
    public bool fifthShoot;
    public bool sixthShoot;
    public bool seventhShoot;
    public bool eightShoot;

    public bool dirRight;

    public float TimePassed;

    public bool isCollidingATM;
    public bool setOnce;

    public int BossHp;
    public Slider slider;

    /// <summary>
    /// While this is positive, the boss stays below its final height and does not pace; the
    /// followTarget block shows how it rises.
    /// </summary>
    public float SummoningTime;
    public float stayInPositionTime;
    public float waitForArrow = 1f;
    public float releaseArrowTime;

    public GameObject faceFront;
    public GameObject faceFrontBodyBase;
    public GameObject REDfaceFront;
    public GameObject REDfaceFrontBodyBase;
    public Vector3 changeToRight;

    public float FlickerRate;
    public bool bossHit;

    public AudioSource BossATK;

    public bool HardenedSkin;
    public bool HealingMode;

    public bool healingOnce;
    public bool angryBoss;
    public bool V2HARDSKIN;

    public Animator Siren;
    public Animator REDSiren;
    public GameObject SirenBoi;
    public GameObject REDSirenBoi;
    /// <summary>
    /// True while the siren is on during an edge pause. It is cleared whenever the boss moves or
    /// heals, so other code can read whether the boss is in its siren state.
    /// </summary>
    public bool cancelPU;

    // Start is called before the first frame update
    void Start()
    {
        // Only "Level 70" and "Level 80" set HP, speed and visuals; any other scene keeps the
        // inspector values.
        string ActiveScene = SceneManager.GetActiveScene().name;

        if (ActiveScene =="Level 70"){
            BossHp = 1000;
            speed = 0.5f;
            slider.maxValue = 1000;
            angryBoss = false;

            faceFront.SetActive(true);
            faceFrontBodyBase.SetActive(true);
            REDfaceFront.SetActive(false);
            REDfaceFrontBodyBase.SetActive(false);
            Siren.enabled = false;

        } else if (ActiveScene =="Level 80"){
            //angry 80 boss
            BossHp = 1200;
            slider.maxValue = 1200;
            speed = 1.5f;
            angryBoss = true;

            faceFront.SetActive(false);
            faceFrontBodyBase.SetActive(false);
            REDfaceFront.SetActive(true);
            REDfaceFrontBodyBase.SetActive(true);
            REDSiren.enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Written every frame so the latest HP is always in PlayerPrefs. The slider's maxValue,
        // set in Start, caps the bar at the starting HP.
        PlayerPrefs.SetInt("BossHp", BossHp);
        slider.value = BossHp;
        TimePassed += Time.deltaTime;

        // The first 30 seconds of elapsed time are the hardened V1 phase. After that the boss
        // stays in the healing V2 phase for good, since TimePassed only grows.
        if (TimePassed <= 30){
            theseventyPlatformGen.BossV2mode = false;
            theseventyPlatformGen.BossV1mode = true;
            HardenedSkin = true;
            HealingMode = false;

        } else {
            theseventyPlatformGen.BossV2mode = true;
            theseventyPlatformGen.BossV1mode = false;
            HardenedSkin = false;
            HealingMode = true;
        }

        // Pacing starts only after summoning ends. Both directions repaint the body and siren
        // white every frame, so hit and heal tints last only until the next moving frame.
        if(SummoningTime <= 0){
            if (dirRight){
                transform.Translate(Vector2.right * speed * Time.deltaTime);
                cancelPU = false;
                if(!angryBoss){
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                Siren.enabled = false;
                SirenBoi.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                } else {
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                    REDSiren.enabled = false;
                    REDSirenBoi.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                }

            } else {
                transform.Translate(-Vector2.right * speed * Time.deltaTime);
                cancelPU = false;
                if(!angryBoss){
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                Siren.enabled = false;
                SirenBoi.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                } else {
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                    REDSiren.enabled = false;
                    REDSirenBoi.GetComponent<Renderer>().material.color = new Color32(255,255,255,255);
                }
            }

         
// right
            if (transform.position.x >= 1){
            // Reaching the right end snaps the boss to (1, 0, 0), which also zeroes y and z. If
            // followTarget is set, y is overwritten later in the same frame.
            Pausecountdown -= Time.deltaTime;
            transform.position = new Vector3(1, 0, 0);
            // In the hardened phase the siren turns on at the right end. In the healing phase the
            // body and siren get a green tint instead.
            if (HardenedSkin){
                if(!angryBoss){
                    Siren.enabled = true;
                    cancelPU = true;
                } else {
                    REDSiren.enabled = true;
                    cancelPU = true;
                }
            } else 

            if (HealingMode){
                if(!angryBoss){
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0,255,12,255);
                    Siren.enabled = false;
                    SirenBoi.GetComponent<Renderer>().material.color = new Color32(0,255,107,255);
                    cancelPU = false;
                } else {
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0,255,12,255);
                    REDSiren.enabled = false;
                    REDSirenBoi.GetComponent<Renderer>().material.color = new Color32(0,255,107,255);
                    cancelPU = false;
                }
            }

            // Example: with Pausecountdown at 3, the boss waits about 3 seconds at x = 1, then
            // turns left, and the timer is reset for the next pause.
            if (Pausecountdown <= 0){
            dirRight = false;
            Pausecountdown = 3;
            }
        }

// left
            if (transform.position.x <= -1){
            Pausecountdown -= Time.deltaTime;
            transform.position = new Vector3(-1, 0, 0);
            // Unlike the right end, the left end turns the siren on in both phases.
            if(!angryBoss){
                Siren.enabled = true;
                cancelPU = true;
            } else {
                REDSiren.enabled = true;
                cancelPU = true;
            }
            if (Pausecountdown <= 0){
                //move right
                dirRight = true;
                // Clearing healingOnce here allows one heal per full right-left cycle.
                healingOnce = false;
                Pausecountdown = 3;
            }
        }
        }

        if(followTarget)
        {
            // The decrement runs while SummoningTime is not negative, so it can end slightly below
            // zero. The siren stays off while summoning.
            if(SummoningTime >=0){
                Siren.enabled = false;
                SummoningTime -= Time.deltaTime;

            }
            // Tracks the target vertically. Example: with followBelow 4 and SummoningTime 2, the
            // boss sits 6 units below the target, rising to 4 below as SummoningTime reaches 0.
            transform.position = new Vector3(transform.position.x, target.transform.position.y - followBelow - SummoningTime, transform.position.z);
        }
        // After a hit, FlickerRate runs down. When it runs out, the calm boss alone gets the hit
        // tint, and the rate resets to 0.3 s, ending the flicker.
        if(bossHit){
            if(FlickerRate >= 0){
                FlickerRate -= Time.deltaTime;
            }
            if(FlickerRate <= 0){
                if(!angryBoss){
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0,213,255,255);
                }
                FlickerRate = 0.3f;
                bossHit = false;
            }
        }

        // This is called every frame at the right end, but HealOnce adds HP only once until
        // healingOnce is cleared at the left end. Example: 500 HP becomes 503.
        if (HealingMode){
            if (transform.position.x >= 1){
                HealOnce();
            }
        }
       
    }

    /// <summary>
    /// Each trigger entry by an object tagged "Coin ATK" darkens the active body, costs one HP, and
    /// starts the flicker.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
        if (other.tag == "Coin ATK"){
            if(!angryBoss){
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84,86,86,255);
            } else {
                REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84,86,86,255);
            }
            BossHp -=1;
            bossHit = true;
        }
    }

    /// <summary>
    /// There is no upper cap, so HP can rise above the starting value and the slider maximum.
    /// </summary>
    public void HealOnce() {
        if (!healingOnce){
            BossHp += 3;
        }
        healingOnce = true;
    }
}
