/*
 * Moves and fires a boss that hangs a fixed distance below a target, shows its hit points on a
 * slider and flashes when hit. Start marks the platform generator as in the second boss mode,
 * which the level manager reads to bring this boss back after a revive. Each frame the bullet
 * bases first rise for bulletBaseRiseTime seconds. After that the boss shuttles between x -1 and x
 * 1, stopping at each end to fire three pooled bullets while flyUp counts down, then crossing to
 * the other side. The machine gun sound plays once per stop.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level40NoArrowBossMovement : MonoBehaviour
{

    public float speed;

    public float speedDown;

    public Vector3 pos1;

    public Vector3 pos2;

    public bool movingRight;

    public bool movingLeft;

    public GameObject target;

    public float followBelow;

    public float testFollow;

    public float decrementSpeed;

    public fourtyPlatformGen thefourtyPlatformGen;

    public int BossV2HP;

    public bool isCollidingRN;

    public Slider slider;

    //-----------------Bullets------------------

    
    public GameObject BulletBase1;
    public GameObject BulletBase2;
    public GameObject BulletBase3;

    public Vector3 BulletBasePos1;
    public Vector3 BulletBasePos2;
    public Vector3 BulletBasePos3;

    public float bulletBaseRisingSpeed;

    public float bulletBaseRiseTime;

    public float flyUp = 2.5f;

    //------------------Faces----------------------
    public GameObject faceFront;
    public GameObject faceLeft;

    public GameObject faceFrontBodyBase;
    public GameObject faceLeftBodyBase;

    
    //------------------Bullets------------------------
    public Level40BulletPooling[] theLevel40BulletPoolings;

    public Transform BulletGenerationPoint1;
    public Transform BulletGenerationPoint2;
    public Transform BulletGenerationPoint3;

    public float rechargeTime;


    public bool bossHit;
    public float FlickerRate;



    //--------------Sounds ----------------------------

    public AudioSource machineGun;
    public AudioSource BossATK;
    public bool gunOnce;
    public bool gunOnce2;

    // Start is called before the first frame update
    void Start()
    {
        thefourtyPlatformGen.BossV2mode = true;
        thefourtyPlatformGen.BossV1mode = false;
    }

    //Run Once
    public void machineGunOnce()
    {
        if (!gunOnce)
        {
            machineGun.Play();
        }
        gunOnce = true;
    }

    //Run Once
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
        

        // Hit points are read from the BossHp key every frame, defaulting to 600 when it is
        // absent, and the slider shows that value.
        if (PlayerPrefs.HasKey("BossHp"))
        {
            BossV2HP = PlayerPrefs.GetInt("BossHp");
        }
        else
        {
            BossV2HP = 600;
        }

        slider.value = BossV2HP;


        //------------Bullet Bases stuff------------------

        BulletBasePos1 = BulletBase1.transform.position;
        BulletBasePos2 = BulletBase2.transform.position;
        BulletBasePos3 = BulletBase3.transform.position;

        // The timer keeps falling until it drops below -1 and then stops; the bases rise only
        // while it is 0 or more.
        if(bulletBaseRiseTime >= -1)
        {
            bulletBaseRiseTime -= Time.deltaTime;
        }
        
        if(bulletBaseRiseTime >= 0)
        {
            // Only y changes; for example a speed of 2 over a 1.5-second rise lifts each base 3
            // units.
            BulletBasePos1.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos2.y += bulletBaseRisingSpeed * Time.deltaTime;
            BulletBasePos3.y += bulletBaseRisingSpeed * Time.deltaTime;
        }

        BulletBase1.transform.position = new Vector3(BulletBase1.transform.position.x, BulletBasePos1.y, BulletBase1.transform.position.z);
        BulletBase2.transform.position = new Vector3(BulletBase2.transform.position.x, BulletBasePos2.y, BulletBase2.transform.position.z);
        BulletBase3.transform.position = new Vector3(BulletBase3.transform.position.x, BulletBasePos3.y, BulletBase3.transform.position.z);
        //------------------------------

        if(bulletBaseRiseTime <= 0)
        {
            //Ketika gerak ke kiri sampai mau balik
            if (transform.position.x <= -1)
            {

                // Reaching x -1 ends the leftward move; the boss faces front while it pauses and
                // shoots here.
                movingLeft = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);

                //Boss stops and then shoots
                flyUp -= Time.deltaTime;
                // flyUp times the stop, starting from its field value (2.5 by default) and 3 after
                // each reset below; rechargeTime counts down to the next volley.
                if (rechargeTime >= 0f)
                {
                    rechargeTime -= Time.deltaTime;
                }


                if (rechargeTime <= 0f)
                {
                    // Each volley takes three bullets from the first pool, one per generation
                    // point, copying that point's position and rotation before activation.
                    GameObject Level40NormalBullet1 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet1.transform.position = BulletGenerationPoint1.transform.position;
                    Level40NormalBullet1.transform.rotation = BulletGenerationPoint1.transform.rotation;
                    Level40NormalBullet1.SetActive(true);

                    GameObject Level40NormalBullet2 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet2.transform.position = BulletGenerationPoint2.transform.position;
                    Level40NormalBullet2.transform.rotation = BulletGenerationPoint2.transform.rotation;
                    Level40NormalBullet2.SetActive(true);

                    GameObject Level40NormalBullet3 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet3.transform.position = BulletGenerationPoint3.transform.position;
                    Level40NormalBullet3.transform.rotation = BulletGenerationPoint3.transform.rotation;
                    Level40NormalBullet3.SetActive(true);

                    // With 0.008 seconds between volleys, any longer frame fires again, so at 60
                    // frames per second (about 0.017 s a frame) the boss shoots every frame.
                    rechargeTime = .008f;

                    // Clearing the other end's flag lets the sound play again on the next stop
                    // there; machineGunOnce plays only while gunOnce is still clear.
                    gunOnce2 = false;
                    machineGunOnce();
                }

                //fly Up stuff and Go Right
                if (flyUp <= 0f)
                {
                    flyUp = 3f;
                    movingRight = true;
                }
            }

            //Ketika gerak ke kanan sampai liat balik
            if (transform.position.x >= 1)
            {

                // Mirror of the left end: x 1 ends the rightward move, and after the pause the
                // boss heads left.
                movingRight = false;
                faceFront.SetActive(true);
                faceLeft.SetActive(false);

                //Boss stops and then shoots
                flyUp -= Time.deltaTime;
                if (rechargeTime >= 0f)
                {
                    rechargeTime -= Time.deltaTime;
                }

                if (rechargeTime <= 0f)
                {
                    GameObject Level40NormalBullet1 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet1.transform.position = BulletGenerationPoint1.transform.position;
                    Level40NormalBullet1.transform.rotation = BulletGenerationPoint1.transform.rotation;
                    Level40NormalBullet1.SetActive(true);

                    GameObject Level40NormalBullet2 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet2.transform.position = BulletGenerationPoint2.transform.position;
                    Level40NormalBullet2.transform.rotation = BulletGenerationPoint2.transform.rotation;
                    Level40NormalBullet2.SetActive(true);

                    GameObject Level40NormalBullet3 = theLevel40BulletPoolings[0].GetPooledpooledLevel40Bullet();
                    Level40NormalBullet3.transform.position = BulletGenerationPoint3.transform.position;
                    Level40NormalBullet3.transform.rotation = BulletGenerationPoint3.transform.rotation;
                    Level40NormalBullet3.SetActive(true);

                    rechargeTime = .008f;

                    gunOnce = false;
                    machineGunOnce2();
                }

                //fly Up stuff and Go Left
                if (flyUp <= 0f)
                {
                    flyUp = 3f;
                    movingLeft = true;
                }
                
            }

            if (movingRight)
            {
                // Moving right shows the side face with 180 added to the y value passed to Euler,
                // turning it to look right; moving left shows it without that turn.
                transform.localPosition += Vector3.right * speed * Time.deltaTime;
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
            }

            if (movingLeft)
            {
                transform.localPosition -= Vector3.right * speed * Time.deltaTime;      //move left
                faceFront.SetActive(false);
                faceLeft.SetActive(true);
                faceLeft.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, transform.rotation.z);


            }
            
        }

        // Only y is pinned, keeping the boss followBelow units under the target, while x comes
        // from the patrol above.
        transform.position = new Vector3(transform.position.x, (target.transform.position.y - followBelow), transform.position.z);

        
        //Boss Flickers when hit
        if (bossHit)
        {
            // The grey tint from OnTriggerEnter2D lasts FlickerRate seconds, then white is
            // restored and the timer resets to 0.3 for the next hit.
            if (FlickerRate >= 0f)
            {
                FlickerRate -= Time.deltaTime;
            }

            if (FlickerRate <= 0f)
            {
                
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                FlickerRate = .3f;
                bossHit = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Each Coin ATK contact tints both body bases grey, starts the flicker and lowers BossV2HP
        // by one.
        if(other.tag == "Coin ATK")
        {
            faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            faceLeftBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            bossHit = true;
            BossV2HP -= 1;
        }
    }
}
