/*
 * Runs a boss fight in three stages. First the boss rises into place while it follows the target's
 * y. Then it paces between x = -1 and x = 1, pausing at each edge while a rim is turned in quarter
 * turns and the arrow for each reached angle is pushed upward. Once the spin phases reach
 * spinFifth, pacing stops, the arrowless boss model is shown and the platform generator is
 * switched to BossV2mode. Collisions with "Coin ATK" colliders lower BossHp. Update copies BossHp
 * each frame to the slider and to PlayerPrefs, and a grey hit tint is cleared after the
 * FlickerRate countdown.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20BossMovement : MonoBehaviour

{
    public twentyPlatformGen thetwentyPlatformGen;
    public GameObject target;
    public GameObject circleRim;
    public GameObject Arrow1;
    public GameObject Arrow2;
    public GameObject Arrow3;
    public GameObject Arrow4;
    public GameObject originalBoss;
    public GameObject noArrowBoss;
    public bool followTarget;
    public float followBelow;
    public float speed;
    /// <summary>
    /// Seconds left at the current edge before the boss reverses; it counts down only while the
    /// boss is held at x = ±1 and is reset to 1.5 on each reversal.
    /// </summary>
    public float Pausecountdown;

    /// <summary>
    /// Overwritten in every Update with deltaTime × arrowSpeedSecondary, so arrows climb
    /// arrowSpeedSecondary units per second and the inspector value here has no effect.
    /// </summary>
    public float arrowSpeed;
    public float arrowSpeedSecondary;

    /// <summary>
    /// Phase flags that choose which angle the rim is turned toward and which arrow step has
    /// passed; Update sets and clears them only while the boss is held at an edge.
    /// </summary>
    public bool spinNonce;
    public bool spinOnce;
    public bool spinTwice;
    public bool spinThrice;
    public bool spinFourth;
    public float waitForArrow = 1f;
    public bool spinFifth;

    public bool dirRight;
    public float TimePassed;
    public bool isCollidingATM;
    public int BossHp;
    public Slider slider;
    
    /// <summary>
    /// Rise time in seconds; pacing and arrows wait until it reaches zero or below, and it counts
    /// down only while followTarget is true.
    /// </summary>
    public float SummoningTime;
    public GameObject BodyBase;
    public bool bossHit;
    public float FlickerRate;
    public AudioSource ArrowShoot;
    public AudioSource BossATK;

    /// <summary>
    /// One flag per arrow to gate its shot sound; nothing in this class clears them, so each
    /// arrow's sound plays at most once.
    /// </summary>
    public bool arrowOnce;
    public bool arrowOnce2;
    public bool arrowOnce3;
    public bool arrowOnce4;




    // Start is called before the first frame update
    void Start()
    {
        // spinOnce is left at its inspector value; spinNonce makes the rim turn toward 90° on the
        // first stay at the left edge.
        spinNonce = true;
        spinTwice = false;
        spinThrice = false;
        spinFourth = false;
        spinFifth = false;
        Arrow1.SetActive(true);
        Arrow2.SetActive(true);
        Arrow3.SetActive(true);
        Arrow4.SetActive(true);
    }

    /// <summary>
    /// Plays the shot sound on the first call only, so it can be called on every frame an arrow
    /// moves without replaying; the three methods below do the same with their own flags.
    /// </summary>
    public void arrowShootOnce()
    {
        if (arrowOnce == false)
        {
            ArrowShoot.Play();
        }
        arrowOnce = true;
    }

    public void arrowShootOnce2()
    {
        if (arrowOnce2 == false)
        {
            ArrowShoot.Play();
        }
        arrowOnce2 = true;
    }

    public void arrowShootOnce3()
    {
        if (arrowOnce3 == false)
        {
            ArrowShoot.Play();
        }
        arrowOnce3 = true;
    }

    public void arrowShootOnce4()
    {
        if (arrowOnce4 == false)
        {
            ArrowShoot.Play();
        }
        arrowOnce4 = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Because hits are not clamped, the saved value and the slider can go below zero.
        PlayerPrefs.SetInt("BossHp", BossHp);
        slider.value = BossHp;



        // Quarter-turn targets about z at 90°, 180°, 270° and 360°, reached in that order across
        // alternating edges.
        Quaternion target30 = Quaternion.AngleAxis(90f, Vector3.forward);
        Quaternion target60 = Quaternion.AngleAxis(180f, Vector3.forward);
        Quaternion target120 = Quaternion.AngleAxis(270f, Vector3.forward);
        Quaternion target150 = Quaternion.AngleAxis(360f, Vector3.forward);
        TimePassed += Time.deltaTime;
        arrowSpeed = Time.deltaTime * arrowSpeedSecondary;

        if (SummoningTime <= 0)
        {

            // End of the phase chain; until then V1 mode and the original boss model are kept on.
            if (spinFifth)
            {
                thetwentyPlatformGen.BossV2mode = true;
                thetwentyPlatformGen.BossV1mode = false;
                spinNonce = false;
                spinOnce = false;
                spinTwice = false;
                spinThrice = false;
                noArrowBoss.SetActive(true);
                originalBoss.SetActive(false);
            }
            else
            {
                thetwentyPlatformGen.BossV2mode = false;
                thetwentyPlatformGen.BossV1mode = true;
                originalBoss.SetActive(true);
                noArrowBoss.SetActive(false);
            }

            if (spinFifth == false)
            {
                if (dirRight == true)
                {
                    transform.Translate(Vector2.right * speed * Time.deltaTime);
                }
                else
                {
                    transform.Translate(-Vector2.right * speed * Time.deltaTime);
                }
            }


            // The position is snapped to (1, 0, 0) on every frame at this edge; the follow step
            // further down replaces y when followTarget is true.
            if (transform.position.x >= 1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(1, 0, 0);


                // This check runs before the slerp below, so it sees last frame's rotation. Within
                // 2° of 180°, Arrow2 moves up on each frame spent here and spinTwice makes the
                // left edge turn the rim toward 270°.
                if (Quaternion.Angle(target60, circleRim.transform.rotation) <= 2f)
                {
                    Arrow2.transform.position += Vector3.up * arrowSpeed;
                    arrowShootOnce();
                    spinTwice = true;
                    spinOnce = false;
                    spinThrice = false;
                    spinFourth = false;
                    spinNonce = false;
                    spinFifth = false;
                }

                // Within 2° of 360°, Arrow4 is fired and spinFourth is set, which the next stay at
                // the left edge turns into spinFifth.
                if (Quaternion.Angle(target150, circleRim.transform.rotation) <= 2f)
                {
                    Arrow4.transform.position += Vector3.up * arrowSpeed;
                    arrowShootOnce2();
                    spinNonce = false;
                    spinOnce = false;
                    spinTwice = false;
                    spinThrice = false;
                    spinFourth = true;
                    spinFifth = false;
                }

                // A fixed factor of 0.2 per frame closes 20% of the remaining angle, e.g. a 90°
                // gap shrinks to 72°, then 57.6°, and falls within 2° after about 18 frames,
                // whatever the frame rate.
                if (spinOnce == true)
                {
                        circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, target60, 0.2f);
                }

                

                if (spinThrice == true)
                {
                    circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, target150, 0.2f);
                }

            



                if (Pausecountdown <= 0)
                {
                    dirRight = false;
                    Pausecountdown = 1.5f;
                }

            }






            if (transform.position.x <= -1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(-1, 0, 0);

               

                // Within 2° of 90°, Arrow1 is fired and spinOnce makes the right edge turn toward
                // 180°. spinNonce is not cleared here, so it keeps pulling the rim toward 90°
                // while the boss stays on the left.
                if (Quaternion.Angle(target30, circleRim.transform.rotation) <= 2f)
                {
                    Arrow1.transform.position += Vector3.up * arrowSpeed;
                    arrowShootOnce3();
                    spinOnce = true;
                    spinTwice = false;
                    spinThrice = false;
                    spinFourth = false;
                    spinFifth = false;
                }

                // Within 2° of 270°, Arrow3 is fired and spinThrice makes the right edge turn
                // toward 360°.
                if (Quaternion.Angle(target120, circleRim.transform.rotation) <= 2f)
                {
                    Arrow3.transform.position += Vector3.up * arrowSpeed;
                    arrowShootOnce4();
                    spinOnce = false;
                    spinTwice = false;
                    spinThrice = true;
                    spinFourth = false;
                    spinNonce = false;
                    spinFifth = false;
                }

                if (spinFourth == true)
                {
                    spinOnce = false;
                    spinTwice = false;
                    spinThrice = false;
                    spinFourth = false;
                    spinNonce = false;
                    spinFifth = true;
                }

                if (spinTwice == true)
                {
                    circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, target120, 0.2f);
                }

                


                if (spinNonce == true)
                {
                    circleRim.transform.rotation = Quaternion.Slerp(circleRim.transform.rotation, target30, 0.2f);
                }

                

              

                

                if (Pausecountdown <= 0)
                {
                    dirRight = true;
                    Pausecountdown = 1.5f;
                }

            }
        }

        // y = target y − followBelow − SummoningTime; with followBelow 3 and SummoningTime 2 the
        // boss starts 5 below the target and rises to 3 below. The decrement stops only after the
        // value passes zero, so it ends slightly negative and leaves the boss that much higher.
        if (followTarget == true)
        {

       if (SummoningTime >= 0)
            {
                SummoningTime -= Time.deltaTime;
            }

            transform.position = new Vector3(transform.position.x,
                    target.transform.position.y - followBelow - SummoningTime, transform.position.z);
        }

       // A second hit during the flicker does not restart the countdown, so the tint clears when
       // the running countdown ends.
       if (bossHit == true)
        {

            if(FlickerRate >= 0)
            {
                FlickerRate -= Time.deltaTime;
            }

            if (FlickerRate <= 0)
            {
                BodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                FlickerRate = .3f;
                bossHit = false;
            }
        }

        
    }

    /// <summary>
    /// Each collider tagged "Coin ATK" that enters takes 1 HP and starts the grey flicker.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)

    {

        if (other.tag == "Coin ATK")
        {
            BodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            bossHit = true;
            BossHp--;
        }

    }


}
