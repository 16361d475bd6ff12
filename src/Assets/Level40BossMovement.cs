/*
 * Runs a level boss that rises into view, walks between the stops x = 1, 0 and -1, and fires one
 * driller upward at most stops. An intro phase runs first and ends by setting runOnce and
 * firstShoot. After that, one stage flag at a time moves the boss, snaps it to its stop, waits,
 * and hands off to the next flag. Each frame it also switches fourtyPlatformGen between BossV1mode
 * and BossV2mode, keeps the boss's y a set distance below target, counts down the hit flicker, and
 * publishes BossHp to PlayerPrefs and the health slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level40BossMovement : MonoBehaviour
{
    public fourtyPlatformGen thefourtyPlatformGen;

    /// <summary>
    /// driller1 to driller7 are each pushed upward during one phase: driller1 and driller2 in the
    /// intro, and driller3 to driller7 in firstShoot to fifthShoot. originalBoss and noArrowBoss
    /// are swapped by seventhShoot.
    /// </summary>
    public GameObject target, driller1, driller2, driller3, driller4, driller5, driller6, driller7, originalBoss, noArrowBoss;

    public bool followTarget;
    public float followBelow;
    /// <summary>
    /// speed is in units per second along the boss's local x. Pausecountdown is how many seconds
    /// the boss waits after reaching a stop; the intro uses its inspector value and every later
    /// stop uses 3. drillSpeed is recomputed every frame from drillSpeedSecondary.
    /// </summary>
    public float speed, Pausecountdown, drillSpeed, drillSpeedSecondary;

    /// <summary>
    /// runOnce ends the intro. firstShoot to sixthShoot are tested in an else-if chain, so only the
    /// first true flag runs in a frame. seventhShoot is tested on its own.
    /// </summary>
    public bool runOnce, firstShoot, secondShoot, thirdShoot, fourthShoot, fifthShoot, sixthShoot, seventhShoot, eightShoot;

    public bool dirRight;

    /// <summary>
    /// TimePassed adds up the seconds this component has been updating.
    /// </summary>
    public float TimePassed, waitForArrow = 1f;

    //Boss HP and what not
    public bool isCollidingATM;
    /// <summary>
    /// Lets the intro re-arm the arrow timer on the first frame at x = 1 only.
    /// </summary>
    public bool setOnce;
    /// <summary>
    /// Goes down by one per "Coin ATK" trigger and is copied to the slider and PlayerPrefs every
    /// frame.
    /// </summary>
    public int BossHp;
    public Slider slider;

    public float SummoningTime; //delays the boss's appearance by keeping it this far below its follow position

    /// <summary>
    /// stayInPositionTime holds the boss in place before its first move. releaseArrowTime is the
    /// delay before the current driller starts rising. Both stop counting once they fall below -1,
    /// so they settle just under -1 and their "&lt;= 0" checks stay true.
    /// </summary>
    public float stayInPositionTime, releaseArrowTime;

    public GameObject faceFront, faceLeft, faceFrontBodyBase, faceLeftBodyBase;
    public Vector3 changeToRight;
    /// <summary>
    /// Seconds the grey hit tint lasts. The first hit uses the inspector value and later hits use
    /// 0.3.
    /// </summary>
    public float FlickerRate;
    public bool bossHit;

    public AudioSource DrillerShoot, BossATK;
    /// <summary>
    /// One flag per driller sound. Nothing here clears them, so each sound plays at most once for
    /// the life of this component.
    /// </summary>
    public bool drillerOnce, drillerOnce2, drillerOnce3, drillerOnce4, drillerOnce5, drillerOnce6, drillerOnce7;

    /// <summary>
    /// Called every frame while driller1 rises; the flag turns those repeated calls into a single
    /// sound. drillerShootOnce2 to drillerShootOnce7 do the same with their own flags.
    /// </summary>
    public void drillerShootOnce()
    {
        if(drillerOnce == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce = true;
    }
    public void drillerShootOnce2()
    {
        if (drillerOnce2 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce2 = true;
    }
    public void drillerShootOnce3()
    {
        if (drillerOnce3 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce3 = true;
    }
    public void drillerShootOnce4()
    {
        if (drillerOnce4 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce4 = true;
    }
    public void drillerShootOnce5()
    {
        if (drillerOnce5 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce5 = true;
    }
    public void drillerShootOnce6()
    {
        if (drillerOnce6 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce6 = true;
    }
    public void drillerShootOnce7()
    {
        if (drillerOnce7 == false)
        {
            DrillerShoot.Play();
        }
        drillerOnce7 = true;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }




    // Update is called once per frame
    void Update()
    {
        // Written every frame, so the saved value always matches the current HP.
        PlayerPrefs.SetInt("BossHp", BossHp);
        slider.value = BossHp;
        slider.maxValue = 600;

        TimePassed += Time.deltaTime;

        // Distance a driller moves this frame. For example, drillSpeedSecondary 10 at 60 fps gives
        // about 0.167 units per frame.
        drillSpeed = Time.deltaTime * drillSpeedSecondary;
        // Intro phase. It can only start once the follow countdown has brought SummoningTime to 0
        // or below, and it stops running once runOnce is set.
        if (SummoningTime <= 0f && runOnce == false)
        {
            if (releaseArrowTime >= -1f)
            {
                releaseArrowTime -= Time.deltaTime;
            }
            if (releaseArrowTime <= 0f)
            {
                // Once started, the driller keeps rising every frame; nothing here stops it.
                driller1.transform.position += Vector3.up * drillSpeed;
                drillerShootOnce();
            }
            faceFront.SetActive(true);
            faceLeft.SetActive(false);
            if (stayInPositionTime >= -1f)
            {
                stayInPositionTime -= Time.deltaTime;
            }
            if (stayInPositionTime <= 0f)
            {
                // Translate uses the boss's local axes by default.
                transform.Translate(Vector2.right * speed * Time.deltaTime); //moves right
                if (transform.position.x < 1)
                {
                    faceFront.SetActive(false);
                    faceLeft.SetActive(true);
                    // With the boss unrotated, its quaternion components are all 0, so this gives
                    // a yaw of 180 and mirrors faceLeft to face right while the boss walks right.
                    faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
                }
                else if (transform.position.x >= 1)
                {

                    Pausecountdown -= Time.deltaTime;
                    // Snapping back to x = 1 every frame cancels the Translate, so the boss stays
                    // put. The 0 y is replaced later in this Update by the follow block whenever
                    // followTarget is true.
                    transform.position = new Vector3(1f, 0f, 0f);
                    faceFront.SetActive(true);
                    faceLeft.SetActive(false);
                    if (setOnce == false)
                    {
                        // driller1 has already run releaseArrowTime down to about -1, so it is set
                        // back to 1 here, once. As a result driller2 starts rising one second
                        // after the boss reaches x = 1.
                        releaseArrowTime = 1f;
                        setOnce = true;
                    }
                    if (releaseArrowTime >= -1f)
                    {
                        releaseArrowTime -= Time.deltaTime;
                    }
                    if (releaseArrowTime <= 0f)
                    {
                        driller2.transform.position += Vector3.up * drillSpeed;
                        drillerShootOnce2();
                    }
                    // Leaving the intro: runOnce shuts off this block, and firstShoot starts the
                    // stage chain. That chain is checked below, so it also runs in this same
                    // frame, with a 1 s arrow delay and a 3 s pause.
                    if (Pausecountdown <= 0)
                    {
                        runOnce = true;
                        firstShoot = true;
                        secondShoot = false;
                        thirdShoot = false;
                        fourthShoot = false;
                        fifthShoot = false;
                        sixthShoot = false;
                        seventhShoot = false;
                        releaseArrowTime = 1f;
                        Pausecountdown = 3;
                    }
                }
            }
        }


        // Stage path: firstShoot 1→0, secondShoot 0→-1, thirdShoot -1→0, fourthShoot 0→1,
        // fifthShoot 1→0, sixthShoot 0→-1. Each stage walks until it reaches or passes its stop,
        // snaps onto it, and releases its driller 1 s after arriving. After 3 s it sets only the
        // next flag.
        if (firstShoot == true)
        {
            transform.Translate(Vector2.left * speed * Time.deltaTime); //moves left
            if (transform.position.x > 0)
            {
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                // Zero yaw, so faceLeft faces left, the way the boss is walking.
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
            }
            else if (transform.position.x <= 0)
            {
                // Pausecountdown only drops after arrival, so each stop lasts 3 s from the moment
                // the boss gets there, however long the walk took.
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(0f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (releaseArrowTime >= -1f)
                {
                    releaseArrowTime -= Time.deltaTime;
                }
                if (releaseArrowTime <= 0f)
                {
                    driller3.transform.position += Vector3.up * drillSpeed;
                    drillerShootOnce3();
                }
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = true;
                    thirdShoot = false;
                    fourthShoot = false;
                    fifthShoot = false;
                    sixthShoot = false;
                    seventhShoot = false;
                    releaseArrowTime = 1f;
                    Pausecountdown = 3;
                }
                
            }
        }
        else if (secondShoot == true)
        {
            // No rotation is set here, so faceLeft keeps the zero yaw that firstShoot gave it.
            transform.Translate(Vector2.left * speed * Time.deltaTime); //moves left
            faceFront.SetActive(false);
            faceLeft.SetActive(true);
            if (transform.position.x <= -1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(-1f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (releaseArrowTime >= -1f)
                {
                    releaseArrowTime -= Time.deltaTime;
                }
                if (releaseArrowTime <= 0f)
                {
                    driller4.transform.position += Vector3.up * drillSpeed;
                    drillerShootOnce4();
                }
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = false;
                    thirdShoot = true;
                    fourthShoot = false;
                    fifthShoot = false;
                    sixthShoot = false;
                    seventhShoot = false;
                    releaseArrowTime = 1f;
                    Pausecountdown = 3;
                }
            }
        }

        else if (thirdShoot == true)
        {
            transform.Translate(Vector2.right * speed * Time.deltaTime); //moves right

            faceFront.SetActive(false);
            faceLeft.SetActive(true);
            // Mirrored again, because this stage walks right.
            faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y+180, transform.rotation.z);
            if (transform.position.x >= 0)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(0f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (releaseArrowTime >= -1f)
                {
                    releaseArrowTime -= Time.deltaTime;
                }
                if (releaseArrowTime <= 0f)
                {
                    driller5.transform.position += Vector3.up * drillSpeed;
                    drillerShootOnce5();
                }
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = false;
                    thirdShoot = false;
                    fourthShoot = true;
                    fifthShoot = false;
                    sixthShoot = false;
                    seventhShoot = false;
                    releaseArrowTime = 1f;
                    Pausecountdown = 3;
                }
            }
        }

        else if (fourthShoot == true)
        {
            transform.Translate(Vector2.right * speed * Time.deltaTime); //moves right

            faceFront.SetActive(false);
            faceLeft.SetActive(true);
            faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            if (transform.position.x >= 1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(1f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (releaseArrowTime >= -1f)
                {
                    releaseArrowTime -= Time.deltaTime;
                }
                if (releaseArrowTime <= 0f)
                {
                    driller6.transform.position += Vector3.up * drillSpeed;
                    drillerShootOnce6();
                }
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = false;
                    thirdShoot = false;
                    fourthShoot = false;
                    fifthShoot = true;
                    sixthShoot = false;
                    seventhShoot = false;
                    releaseArrowTime = 1f;
                    Pausecountdown = 3;
                }
            }
        }

        else if (fifthShoot == true)
        {
            transform.Translate(Vector2.left * speed * Time.deltaTime); //moves left

            faceFront.SetActive(false);
            faceLeft.SetActive(true);
            faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
            if (transform.position.x <= 0)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(0f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (releaseArrowTime >= -1f)
                {
                    releaseArrowTime -= Time.deltaTime;
                }
                if (releaseArrowTime <= 0f)
                {
                    driller7.transform.position += Vector3.up * drillSpeed;
                    drillerShootOnce7();
                }
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = false;
                    thirdShoot = false;
                    fourthShoot = false;
                    fifthShoot = false;
                    sixthShoot = true;
                    seventhShoot = false;
                    releaseArrowTime = 1f;
                    Pausecountdown = 3;
                }
            }
        }

        else if (sixthShoot == true)
        {
            // The last walk has no driller and does not reset releaseArrowTime.
            transform.Translate(Vector2.left * speed * Time.deltaTime); //moves left

            faceFront.SetActive(false);
            faceLeft.SetActive(true);
            faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
            if (transform.position.x <= -1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(-1f, 0f, 0f);
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                if (Pausecountdown <= 0)
                {
                    firstShoot = false;
                    secondShoot = false;
                    thirdShoot = false;
                    fourthShoot = false;
                    fifthShoot = false;
                    sixthShoot = false;
                    // The hand-off to seventhShoot ends the chain, because none of the stage
                    // branches tests seventhShoot.
                    seventhShoot = true;
                    Pausecountdown = 3;
                }
            }
        }

        // Nothing here ever clears seventhShoot. Once it is set, the boss stays at x = -1,
        // noArrowBoss stays shown and BossV2mode stays on. These mode fields are written every
        // frame, so this component always has the final say over them.
        if(seventhShoot == true)
        {
            thefourtyPlatformGen.BossV2mode = true;
            thefourtyPlatformGen.BossV1mode = false;
            noArrowBoss.SetActive(true);
            originalBoss.SetActive(false);
        }
        else
        {
            thefourtyPlatformGen.BossV2mode = false;
            thefourtyPlatformGen.BossV1mode = true;
            originalBoss.SetActive(true);
            noArrowBoss.SetActive(false);
        }

        if (followTarget == true)
        {
            // SummoningTime counts down to a value between minus one frame's time and 0, then
            // stops.
            if (SummoningTime >= 0f)
            {
                SummoningTime -= Time.deltaTime;
            }
            // Example: target y is 10, followBelow is 3 and SummoningTime is 4. The boss starts at
            // y = 3 and rises toward 7 as SummoningTime runs out, which makes it rise into view.
            transform.position = new Vector3(transform.position.x, target.transform.position.y - followBelow - SummoningTime, transform.position.z);
            


            
        }
        if(bossHit == true)
        {
            if (FlickerRate >= 0f)
            {
                FlickerRate -= Time.deltaTime;
            }
            // Once FlickerRate runs out, both bodies go back to white and the timer resets to 0.3.
            // A second hit while still grey does not restart the timer.
            if (FlickerRate <= 0f)
            {
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                FlickerRate = 0.3f;
                bossHit = false;
            }
        }
        
        
    }

    /// <summary>
    /// Each collider tagged "Coin ATK" that enters costs 1 HP and tints both body bases grey until
    /// the Update flicker timer runs out. Reading Renderer.material gives each renderer its own
    /// material copy, so other objects are not tinted.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Coin ATK")
        {
            faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            bossHit = true;
            BossHp--;
        }
    }
}
