/*
 * Drives a boss that first raises its three bullet bases, then paces between x -1 and x 1, resting
 * at each edge. Each frame its height is locked below the target. It shows the front face while
 * resting and the side face, mirrored by direction, while moving. A hit from a Coin ATK object
 * darkens the body until the flicker timer resets it. Each frame it reads the HP from PlayerPrefs
 * into the slider, defaulting to 600. Start marks BossV2 mode on the platform generator, and
 * Level50LevelManager checks that mode when deciding whether to re-enable the boss after a revive.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level50NoArrowBossMovement : MonoBehaviour
{
    public float speed;
    public float speedDown;
    public Vector3 pos1;
    public Vector3 pos2;
    public bool movingRight;
    public bool movingLeft;
    public float flyUp = 2.5f;
    public GameObject target;
    public float followBelow;
    public float testFollow;
    public float decrementSpeed;
    public fiftyPlatformGen thefiftyPlatformGen;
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
    public float bulletBaseRiseTime;

    public GameObject faceFront;
    public GameObject faceLeft;

    public GameObject faceFrontBodyBase;
    public GameObject faceLeftBodyBase;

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
        thefiftyPlatformGen.BossV2mode = true;
        thefiftyPlatformGen.BossV1mode = false;
    }

    public void machineGunOnce()
    {
        // Once gunOnce is set, later calls do nothing. machineGunOnce2 has its own flag, so two
        // separate triggers can each play the sound a single time.
        if (!gunOnce)
        {
            machineGun.Play();
        }

        gunOnce = true;

    }

    public void machineGunOnce2()
    {
        if (!gunOnce2)
        {
            machineGun.Play();
        }

        gunOnce2 = true;

    }

    // Update is called once per frame
    void Update()
    {

        // BossV2HP is reloaded from the BossHp key every frame and falls back to 600 when the key
        // is absent.
        if (PlayerPrefs.HasKey("BossHp"))
        {
            BossV2HP = PlayerPrefs.GetInt("BossHp");
        }
        else
        {
            BossV2HP = 600;
        }

        slider.value = BossV2HP;




        BulletBasePos1 = BulletBase1.transform.position;
        BulletBasePos2 = BulletBase2.transform.position;
        BulletBasePos3 = BulletBase3.transform.position;

        // The rise timer counts down only to -1. The bases rise while it is at or above 0, and
        // pacing starts once it reaches 0.
        if (bulletBaseRiseTime >= -1f)
        {
            bulletBaseRiseTime -= Time.deltaTime;
        }

        if (bulletBaseRiseTime >= 0f)
        {
            // This lifts the three bases at bulletBaseRisingSpeed units per second. For example, a
            // rise time of 2 and a speed of 1 lift each base by 2 units.
            BulletBasePos1.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos2.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos3.y += bulletBaseRisingSpeed * Time.deltaTime;
        }
        // Only the computed y is written back, and x and z come from each base's current
        // transform.
        BulletBase1.transform.position = new Vector3(BulletBase1.transform.position.x, BulletBasePos1.y, BulletBase1.transform.position.z);
        BulletBase2.transform.position = new Vector3(BulletBase2.transform.position.x, BulletBasePos2.y, BulletBase2.transform.position.z);
        BulletBase3.transform.position = new Vector3(BulletBase3.transform.position.x, BulletBasePos3.y, BulletBase3.transform.position.z);


        if (bulletBaseRiseTime <= 0)
        {
            // At the left edge the boss stops moving left and faces front. It waits out flyUp (2.5
            // seconds the first time, 3 after that), then heads right. rechargeTime counts down
            // only while the boss rests at an edge.
            if (transform.position.x <= -1f)
            {
                movingLeft = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                flyUp -= Time.deltaTime;
                if (rechargeTime >= 0f)
                {
                    rechargeTime -= Time.deltaTime;
                }
                if (flyUp <= 0f)
                {
                    flyUp = 3f;
                    movingRight = true; 
                }
            }
            // The right edge mirrors the left one and sends the boss back left after the same
            // rest.
            if (transform.position.x >= 1f)
            {
                movingRight = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);
                flyUp -= Time.deltaTime;
                if (rechargeTime >= 0f)
                {
                    rechargeTime -= Time.deltaTime;
                }
                if (flyUp <= 0f)
                {
                    flyUp = 3f;
                    movingLeft = true;
                }
            }

            if (movingRight)
            {
                transform.localPosition += Vector3.right * speed * Time.deltaTime;
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                // The side face is turned 180 degrees on y when moving right and unturned when
                // moving left, so one sprite serves both directions.
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            if (movingLeft)
            {
                transform.localPosition -= Vector3.right * speed * Time.deltaTime;
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);
            }
        }



        // Height is set after the horizontal step, so the boss stays followBelow units under the
        // target whatever the target does.
        transform.position = new Vector3(transform.position.x, target.transform.position.y - followBelow, transform.position.z);
        if (bossHit)
        {
            if (FlickerRate >= 0)
            {
                FlickerRate -= Time.deltaTime;
            }
            // After a hit, the darkened body returns to white once FlickerRate runs out. The timer
            // is then re-armed at 0.3 seconds for the next hit.
            if (FlickerRate <= 0)
            {
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                FlickerRate = 0.3f;
                bossHit = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Coin ATK")
        {
            // Both body bases are darkened so the flash shows whichever face is active.
            faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            bossHit = true;
            BossV2HP--;
        }
    }
}
