/*
 * Drives the second boss: while its three gun bases rise it stays still, then it shuttles between
 * x = -1 and x = 1. It pauses at each edge, firing three pooled bullets every 0.1 s until its
 * flyUp timer runs out, then crosses to the other side. Its vertical position is tied to the
 * target's height every frame. Start marks this boss as the active mode on the platform generator,
 * which the level manager reads to bring the right boss back after a revive. Hits from "Coin ATK"
 * objects grey out the body, and Update restores the colour after FlickerRate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level30NoArrowBossMovement : MonoBehaviour
{
    public float speed;
    public float speedDown;
    /// <summary>
    /// Seconds left to wait at the current edge before crossing. The first stop lasts 2.5 s; later
    /// stops are reset to 3 s.
    /// </summary>
    public float flyUp = 2.5f;

    public Vector3 pos1, pos2;

    public bool movingRight;
    public bool movingLeft;

    public GameObject target;
    public float followBelow;
    public float testFollow;
    public float decrementSpeed;

    public thirtyPlatformGen thethirtyPlatformGen;

    /// <summary>
    /// Read each frame from the "BossHp" key, or 500 when the key is absent, and shown on the
    /// slider.
    /// </summary>
    public int BossV2HP;
    public bool isCollidingRN;

    public Slider slider;

    public GameObject BulletBase1;
    public GameObject BulletBase2;
    public GameObject BulletBase3;

    public Vector3 BulletBasePos1;
    public Vector3 BulletBasePos2;
    public Vector3 BulletBasePos3;

    public float bulletBaseRisingSpeed;

    /// <summary>
    /// Time left for the gun bases to rise; it counts down to just past -1 and then stops changing.
    /// Patrol and firing begin once it reaches 0.
    /// </summary>
    public float bulletBaseRiseTime;

    public GameObject faceFront;
    public GameObject faceLeft;

    public GameObject faceFrontBodyBase;
    public GameObject faceLeftBodyBase;

    public Level30BulletPooling[] theLevel30BulletPoolings;

    public Transform BulletGenerationPoint1;
    public Transform BulletGenerationPoint2;
    public Transform BulletGenerationPoint3;

    public float rechargeTime;

    public bool bossHit;

    public float FlickerRate;

    public AudioSource machineGun;
    public AudioSource BossATK;

    public bool gunOnce;
    public bool gunOnce2;
    
    void Start()
    {
        // The level manager's RespawnCo checks these flags to decide which boss to reactivate.
        thethirtyPlatformGen.BossV2mode = true;
        thethirtyPlatformGen.BossV1mode = false;

    }

    /// <summary>
    /// Plays the machine-gun sound only once per visit to the left edge. Firing at the right edge
    /// clears this latch for the next visit.
    /// </summary>
    public void machineGunOnce()
    {
        if(!gunOnce)
        {
            machineGun.Play();
        }
        gunOnce = true;
    }
    public void machineGunOnce2()
    {
        if(!gunOnce2)
        {
            machineGun.Play();
        }
        gunOnce2 = true;
    }

    void Update()
    {
        if(PlayerPrefs.HasKey("BossHp"))
        {
            BossV2HP = PlayerPrefs.GetInt("BossHp");
        }
        else 
        {
            BossV2HP = 500;
        }
        slider.value = BossV2HP;

        // Only the y of each base changes; x and z are written back unchanged, so the bases rise
        // straight up at bulletBaseRisingSpeed.
        BulletBasePos1 = BulletBase1.transform.position;
        BulletBasePos2 = BulletBase2.transform.position;
        BulletBasePos3 = BulletBase3.transform.position;

        if(bulletBaseRiseTime >= -1)
        {
            bulletBaseRiseTime-= Time.deltaTime;
        }

        if(bulletBaseRiseTime >= 0)
        {
            BulletBasePos1.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos2.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos3.y += bulletBaseRisingSpeed * Time.deltaTime;
        }

        BulletBase1.transform.position = new Vector3(BulletBase1.transform.position.x, BulletBasePos1.y, BulletBase1.transform.position.z);
        BulletBase2.transform.position = new Vector3(BulletBase2.transform.position.x, BulletBasePos2.y, BulletBase2.transform.position.z);
        BulletBase3.transform.position = new Vector3(BulletBase3.transform.position.x, BulletBasePos3.y, BulletBase3.transform.position.z);

        if(bulletBaseRiseTime <= 0)
        {
            // Reaching the left edge stops leftward movement and makes the boss face front. flyUp,
            // the reload timer and rightward movement are then handled in the steps below.
            if(transform.position.x <= -1)
            {
                movingLeft = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);

                flyUp = flyUp - Time.deltaTime;

                if(rechargeTime >= 0)
                {
                    rechargeTime -= Time.deltaTime;
                }

                // Each reload fires one bullet from pool 0 at each of the three generation points,
                // then waits 0.1 s.
                if(rechargeTime <= 0)
                {
                    GameObject pp = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp.transform.position = BulletGenerationPoint1.transform.position;
                    pp.transform.rotation = BulletGenerationPoint1.transform.rotation;
                    pp.SetActive(true);

                    GameObject pp2 = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp2.transform.position = BulletGenerationPoint2.transform.position;
                    pp2.transform.rotation = BulletGenerationPoint2.transform.rotation;
                    pp2.SetActive(true);

                    GameObject pp3 = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp3.transform.position = BulletGenerationPoint3.transform.position;
                    pp3.transform.rotation = BulletGenerationPoint3.transform.rotation;
                    pp3.SetActive(true);

                    rechargeTime = 0.1f;
                    gunOnce2 = false;
                    machineGunOnce();
                }

                // After the stop, the timer is reloaded to 3 s and the boss heads right.
                // movingRight stays true until the x >= 1 check clears it.
                if(flyUp <= 0)
                {
                    flyUp = 3f;
                    movingRight = true;
                }
            }
            // Mirrors the left-edge logic at x = 1, using the other sound latch and starting a
            // leftward move when the timer expires.
            if(transform.position.x >= 1)
            {
                movingRight = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);

                flyUp = flyUp - Time.deltaTime;

                if(rechargeTime >= 0)
                {
                    rechargeTime -= Time.deltaTime;
                }

                if(rechargeTime <= 0)
                {
                    GameObject pp = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp.transform.position = BulletGenerationPoint1.transform.position;
                    pp.transform.rotation = BulletGenerationPoint1.transform.rotation;
                    pp.SetActive(true);

                    GameObject pp2 = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp2.transform.position = BulletGenerationPoint2.transform.position;
                    pp2.transform.rotation = BulletGenerationPoint2.transform.rotation;
                    pp2.SetActive(true);

                    GameObject pp3 = theLevel30BulletPoolings[0].GetPooledpooledLevel30Bullet();
                    pp3.transform.position = BulletGenerationPoint3.transform.position;
                    pp3.transform.rotation = BulletGenerationPoint3.transform.rotation;
                    pp3.SetActive(true);

                    rechargeTime = 0.1f;
                    gunOnce = false;
                    machineGunOnce2();
                }

                if(flyUp <= 0)
                {
                    flyUp = 3f;
                    movingLeft = true;
                }
            }
            if (movingRight == true)
            {
                // Motion is applied to localPosition while the edge checks read the world
                // position.
                transform.localPosition += Vector3.right * speed *Time.deltaTime;
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                // Heading right uses a yaw 180 greater than heading left, so one side-facing model
                // serves both directions.
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
            }

            if (movingLeft == true)
            {
                transform.localPosition -= Vector3.right * speed *Time.deltaTime;
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
            }

        }

        // Runs every frame whether or not the boss is patrolling, so the boss always stays
        // followBelow units below the target.
        transform.position = new Vector3(transform.position.x,target.transform.position.y - followBelow, transform.position.z);

        if(bossHit == true)
        {
            if(FlickerRate >= 0)
            {
                FlickerRate -= Time.deltaTime;
            }

            // Once the flicker time has passed, both bodies return to white and the timer is
            // reloaded to 0.3 s for the next hit.
            if(FlickerRate <= 0)
            {
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                FlickerRate = 0.3f;
                bossHit = false;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {
        // Each player coin attack greys both body models, starts the flicker, and lowers the
        // in-memory HP by one.
        if(other.tag == "Coin ATK")   
        {
            faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            bossHit = true;
            BossV2HP = BossV2HP-1;
        }         
    }
}
