using UnityEngine;
using UnityEngine.UI;
//---------------------------------
//This class is for level 50/60 for Platform generation, xoin generation, and power up generation
//---------------------------------
public class fiftyPlatformGen : MonoBehaviour {
    //Declarations
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;

    private float rightPlatformWidth;
    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int PreXoinSelector1;

    public int rightPlatformSelector;

    public int buildingSwitchSides;


    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level50PowerUpManager theLevel50PowerUpManager;
    public Level50LevelManager theLevel50LevelManager;

    public Slider slider;
    public GameObject ProgressBar;
    public GameObject BossHealthBar;

    public GameObject objScreen;

    public float ObjectiveBeginTime;
    public float objCountDown;
    public int previousValue;
    public int previousBuildingValue;
  

    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool buildingRanOnce;

    public bool Testy;

    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode;
    public bool BossV2mode;

    public int powerUpSelector;
    public int boughtGoldenShield;
    public GameObject[] objs;
    // Use this for initialization
    void Start () {
        //Distance for platform
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
	}

    // Update is called once per frame
    public void Update () {
        //Countdown for the objectvie screen
        if (objCountDown>=0f)
        {
            objCountDown -= Time.deltaTime;
        }

        //Countdown for the boss timer, this timer keeps track of when the level has to change into the boss level
        if (!theLevel50LevelManager.deathing)
        {
            bossAppearTiming -= Time.deltaTime;

        }
        //Generation of the level platform
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            //Right platform
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            //A random factor for alternating platform directions from Right to left, or left to right
            buildingSwitchSides = Random.Range(0,2);


            //Checks to see if it isnt the boss timer yet
            if (bossAppearTiming>0f)
            {
                //Deactivates the healthbar for the boss, turns off the progress bar for the level
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(false);
                //Sees if the Objective Screen Countdown is less than zero, if it is, it will enable the platforms to generate
                if (objCountDown<=0f) {
                    objScreen.SetActive(false);
                    //A Random value
                    rightPlatformSelector = Random.Range(0, 6);
                    //Selects the powerup generation platform which generates a power up right before the platform generation selelctor; which will generate a coin on that platform
                    if (rightPlatformSelector == 3)
                    {
                        //FExtra Step to assure there is a 10% chance of generating a powerup on this platform
                        float y = Random.value;
                        if (y<=0.1)
                        {
                            PowerUpGeneration();
                        }
                    }
                }
                else
                {
                    //While the objective screen is showing, it will pause the platform generation
                    objScreen.SetActive(true);
                    rightPlatformSelector = 3;
                }
                //Generation of the coins
                XoinGeneration(rightPlatformSelector);
                
            } else if (bossAppearTiming<=0f)
            {
                //Boss timer is up
                rightPlatformSelector = 3;
                //Chance of generating a power up
                float x = Random.value;
                if (x<=0.55)
                {

                    PowerUpGeneration();
                }
                //Activation of Correct UI elements
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(true);
                BossV1.SetActive(true);

                if (theLevel50LevelManager.coinCount <= 0)
                {
                    //Generation of the coins
                    XoinGeneration(rightPlatformSelector);
                }
            }


            //Generation of the normal obstacles in this level
            GameObject normalRightPlatform1 = theRightPoolings[rightPlatformSelector].GetPooledObject();
            normalRightPlatform1.transform.position = transform.position;
            //The alternating platform direction code
            if (buildingSwitchSides==0) {
                normalRightPlatform1.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            } else
            {
                normalRightPlatform1.transform.rotation = transform.rotation;
            }
            normalRightPlatform1.SetActive(true);
        }
    }


    //Generation of the coins

    public void XoinGeneration(int rightPlatformSelection)
    {
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection==3)
        {
            //Chooses a Random value
      xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        else if (rightPlatformSelection == 1)
        {
            xoinSelector = 8;
        }
        else if (rightPlatformSelection == 4)
        {

            PreXoinSelector = Random.Range(0, 4);
            //Has its own coin selector unlike the other ones
            if (PreXoinSelector == 0)
            {
                xoinSelector = 1;

            }
            else if (PreXoinSelector == 1)
            {
                xoinSelector = 4;
            }
            else
            {
                xoinSelector = 9;
            }

        }
        else if (rightPlatformSelection == 5)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
            //So the NO SPIKED COINS wont spawn on spiked platforms
            if (xoinSelector==8)
            {
                xoinSelector = 9;
            }
        }



        GameObject normalRightXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        //Generates the coin based off of the calculated distance for the platform
        normalRightXoin.transform.position = new Vector3(transform.position.x , transform.position.y + rightPlatformWidth , transform.position.z + 2f);
        //Alternates the direction for similar code in the platform generation code
        if (buildingSwitchSides == 0)
        {
            normalRightXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            normalRightXoin.transform.rotation = transform.rotation;
        }
        normalRightXoin.SetActive(true);
        //Allows for retrieval of the 2 child objects that make up the coin; Gold and Red respectively
        Transform theGold = normalRightXoin.transform.GetChild(0);
        Transform theRed = normalRightXoin.transform.GetChild(1);

        //Coinx2 power, for some reason you have to apply it to every coin that has already generated, or else it wont be applied
        if (theLevel50PowerUpManager.Coinx2Active)
        {
            //Array for Coin Objects
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                //Refer to above
                Transform Gold = obj.transform.GetChild(0);
                Transform Red = obj.transform.GetChild(1);
                Red.gameObject.SetActive(true);
                Gold.gameObject.SetActive(false);
            }

            theGold.gameObject.SetActive(false);
            theRed.gameObject.SetActive(true);
            foreach (Transform child in theRed)
            {
                child.gameObject.SetActive(true);
            }
        } else
        {
            //If the Coinx2 power up isnt in use, it will do to all coins, a similar procedure ast the one above, but putting it back to normal
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj in objs)
            {
                Transform Gold = obj.transform.GetChild(0);
                Transform Red = obj.transform.GetChild(1);
                Red.gameObject.SetActive(false);
                Gold.gameObject.SetActive(true);
            }
            theGold.gameObject.SetActive(true);
            theRed.gameObject.SetActive(false);
            foreach (Transform child in theGold)
            {
                child.gameObject.SetActive(true);
            }
        }

    }


    //Generation of the power ups

    public void PowerUpGeneration()
    {
        //Checks to see if the boughtGoldenShield playerprefs is set to True, 1, if not, it is false, 0
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        } else
        {
            boughtGoldenShield = 0;
        }

        if (boughtGoldenShield == 1) {

            //Before the boss appears, it can have a chance of giving the player a golden shield, or a coin x2 power up
            if (bossAppearTiming > 0f)
            {
                int YOU = Random.Range(0, 2);
                if (YOU == 0)
                {
                    powerUpSelector = 0;
                }
                else
                {
                    powerUpSelector = 5;
                }
            }
            else if (bossAppearTiming <= 0f)
            {
                //If the player has purchased a golden shield, upon later generations, the player will only encounter these 2 power ups
                powerUpSelector = Random.Range(2, 4);
            }
        } else
        {
            //refer to above

            if (bossAppearTiming > 0f)
            {
                powerUpSelector = Random.Range(0, 2);
            }
            else if (bossAppearTiming <= 0f)
            {
                powerUpSelector = Random.Range(2, 4);
            }
        }


        //Will generate the power ups based off the calculated distance
        GameObject powerUpRight = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        powerUpRight.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        powerUpRight.transform.rotation = transform.rotation;
        powerUpRight.SetActive(true);
    }
}
