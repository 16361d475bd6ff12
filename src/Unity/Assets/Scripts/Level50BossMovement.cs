using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
//--------------------------
//This class manages the Level50/60 boss
//--------------------------
public class Level50BossMovement : MonoBehaviour
{
    //Countdown for arrow generation
    public float waitForArrow = 1f;
    public fiftyPlatformGen thefiftyPlatformGen;

    //Declarations
    public GameObject target;
    public GameObject originalBoss;
    public bool followTarget;
    public float followBelow;
    public float speed;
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

    public float SummoningTime;
    public float stayInPositionTime;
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

    public Animator bossBody;
    public Animator REDbossBody;

    // Use this for initialization
    void Start()
    {
        string str = SceneManager.GetActiveScene().name;
        //If its level 50, different settings and starting hp from the red boss
        if (str == "Level 50")
        {
            BossHp = 800;
            speed = 1f;
            slider.maxValue = 800;
            angryBoss = false;
            faceFront.SetActive(true);
            faceFrontBodyBase.SetActive(true);
            REDfaceFront.SetActive(false);
            REDfaceFrontBodyBase.SetActive(false);
        }
        else if (str == "Level 60")
        {
            BossHp = 1000;
            slider.maxValue = 1000;
            speed = 3f;
            angryBoss = true;
            faceFront.SetActive(false);
            faceFrontBodyBase.SetActive(false);
            REDfaceFront.SetActive(true);
            REDfaceFrontBodyBase.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Playerprefs
        PlayerPrefs.SetInt("BossHp", BossHp);
        //Slider for UI
        slider.value = BossHp;
        //Countdown for this level
        TimePassed += Time.deltaTime;
        //First boss stance, can be attacked all over has 800-1000 hp
        if (TimePassed <= 30)
        {
            thefiftyPlatformGen.BossV2mode = false;
            thefiftyPlatformGen.BossV1mode = true;
            HardenedSkin = true;
            HealingMode = false;
            if(!angryBoss)
            {
                //normal boss
                bossBody.enabled = true;

            } else
            {
                //angry boss
                REDbossBody.enabled = true;
            }
        }
        else //Boss stance 2, has healing mode and switches sides
        {
            thefiftyPlatformGen.BossV2mode = true;
            thefiftyPlatformGen.BossV1mode = false;
            HardenedSkin = false;
            HealingMode = true;
            if(!angryBoss)
            {
                //normal boss
                bossBody.enabled = true;

            } else
            {
                //angry boss
                REDbossBody.enabled = true;
            }
        }
        //Countdown until the boss starts to move
        if (SummoningTime <= 0)
        {
            if (dirRight)
            {
                //Code for transitioning the boss left to right across the screen
                transform.Translate(Vector2.right * speed * Time.deltaTime);
                V2HARDSKIN = false;
                if (!angryBoss)
                {
                    //normal boss
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 213, 255, 255);
                    bossBody.enabled = true;

                }
                else
                {
                    //angry boss
                    REDbossBody.enabled = true;
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                }

            } else
            {
                //Code for transitioning the boss right to left across the screen
                transform.Translate(-Vector2.right * speed * Time.deltaTime);
                V2HARDSKIN = false;
                if (!angryBoss)
                {
                    //normal boss
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 213, 255, 255);
                    bossBody.enabled = true;

                }
                else
                {
                    //angry boss
                    REDbossBody.enabled = true;
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                }

            }

            //Switching sides and pausing the boss movement
            if (transform.position.x >= 1)
            {
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(1, 0, 0);
                V2HARDSKIN = false;
                if (HardenedSkin)
                {
                    //If the boss is in its hardenedskin mode, making it unable to receive damage form the player
                    if (!angryBoss)
                    {
                        bossBody.enabled = false;
                        //Showing that the boss is using its tentacles to shield itself
                        faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
                    } else
                    {
                        REDbossBody.enabled = false;
                        //Showing that the boss is using its tentacles to shield itself
                        REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
                    }
                } else if (HealingMode)
                {
                    //The boss will instead use its tentacles to heal itself with the same method of shielding itself
                    //Allows for the boss to activate healing once, that way you could get the boss down to the healing stage and let it continue to build its health
                    if (!angryBoss)
                    {
                        faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 255, 12, 255);
                        bossBody.enabled = true;
                    } else
                    {
                        REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 255, 12, 255);
                        REDbossBody.enabled = true;
                    }
                }
                //Timer to keep the boss static for 3 seconds
                if (Pausecountdown <= 0f)
                {
                    dirRight = false;
                    Pausecountdown = 3f;
                }
            }
            if (transform.position.x <= -1)
            {
                //Countdown to pause the boss for 3 seconds
                Pausecountdown -= Time.deltaTime;
                transform.position = new Vector3(-1, 0, 0);
                V2HARDSKIN = true;
                if (!angryBoss)
                {
                    bossBody.enabled = false;
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
                }
                else
                {
                    REDbossBody.enabled = false;
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 0, 0, 255);
                }
                if (Pausecountdown <= 0f)
                {
                    dirRight = true;
                    healingOnce = false;
                    Pausecountdown = 3f;
                }
            }
        
        }
        //Boss will stay static while out the player, in a following the player, and returning to the starting position infinitey
        if (followTarget)
        {
            //countdown before boss starts following the player
            if (SummoningTime >= 0)
            {
                SummoningTime -= Time.deltaTime;

            }
            //Targeting of the player's y position to keep the boss right above it
            transform.position = new Vector3(transform.position.x, target.transform.position.y - followBelow - SummoningTime, transform.position.z);
            

        }



        //The boss will flicker to show that it has been hit by the player
        if (bossHit)
        {
            if (FlickerRate >= 0f)
            {
                FlickerRate -= Time.deltaTime;
            }
            if (FlickerRate <= 0f)
            {

                if (!angryBoss)
                {
                    faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(0, 213, 255, 255);
                }
                else
                {
                    REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 255);
                }
                FlickerRate = 0.3f;
                bossHit = false;
            }
        }
        //Allows for the boss to heal once in healingmode when it is on the right side of the screen
        if (HealingMode)
        {
            if (transform.position.x >= 1)
            {
                HealOnce();
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Coin ATK")
        {
            //Damage numbers
            if (!angryBoss)
            {
                faceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            }
            else
            {
                REDfaceFrontBodyBase.GetComponent<Renderer>().material.color = new Color32(84, 86, 86, 255);
            }
                if (HardenedSkin & transform.position.x >= 1 || transform.position.x <= -1)
                {
                    //Nothing happens because the boss has hardened skin mode

                    BossHp = BossHp;

                }
                else
                {
                    //Lose 1 Boss hp
                    BossHp -= 1;
                    bossHit = true;
                }


        }
    }
    //Stops the boss from having infinite healing
    public void HealOnce()
    {
        if (!healingOnce)
        {
            BossHp += 3;

        }
        healingOnce = true;
    }

    }
