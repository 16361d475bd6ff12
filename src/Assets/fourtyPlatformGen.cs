/*
 * Spawns the level's platforms, coin groups and power-ups from pools. Whenever the generator sits
 * above rightGenerationPoint, it steps down one platform height and spawns a platform there,
 * mirrored or not at random. Before the boss timer runs out, an objective screen first forces
 * platform type 3; after that, types 0–5 come up at random, each with a matching coin group. In
 * the boss phase, platform type 3 is used, the boss and its health bar are shown, and power-ups
 * become more likely. XoinGeneration and PowerUpGeneration read the step height and the side
 * choice set by Update, so they are called after that setup.
 */
using UnityEngine;
using UnityEngine.UI;

public class fourtyPlatformGen : MonoBehaviour
{
    //For right platform generation
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    private float rightPlatformWidth;


    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector, PreXoinSelector, PreXoinSelector1;
    public int rightPlatformSelector;


    public int buildingSwitchSides;

    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level40PowerUpManager theLevel40PowerUpManager;
    public Level40LevelManager theLevel40LevelManager;

    public Slider slider;
    public GameObject ProgressBar, BossHealthBar;
    public GameObject objScreen;
    public float ObjectiveBeginTime;

    public float objCountDown;

    public int previousValue, previousBuildingValue;
    public bool ranOnceFirst, ranOnceSecond, ranOnceThird, buildingRanOnce;

    public bool Testy;
    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode, BossV2mode;

    public int powerUpSelector;

    public int boughtGoldenShield;

    public GameObject[] objs;


    // Start is called before the first frame update
    void Start()
    {
        // Uses the collider's local height, without scale, as the step between platforms.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }


    public void Update()
    {
        //Objectives Thing
        if (objCountDown >= 0f)
        {
            // Counts down to just below 0 and then stops. While it is still positive, the
            // objective screen stays up.
            objCountDown -= Time.deltaTime;
        }
        if(theLevel40LevelManager.deathing == false)
        {
            // Has no lower bound. It keeps falling, but only while the player is not dying.
            bossAppearTiming -= Time.deltaTime;
        }



        // This is an if, not a while, so at most one platform spawns per frame. Example: with a
        // height of 4 and a start at 10, the generator moves to 6.05. Each new platform overlaps
        // the last by 0.05.
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            // Random.Range with ints excludes the max, so this is 0 (mirrored) or 1 (as is).
            buildingSwitchSides = Random.Range(0, 2);

            if(bossAppearTiming > 0f)
            {
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(false);
                

                if (objCountDown <= 0f)
                {
                    objScreen.SetActive(false);
                    // Picks platform type 0–5. Only type 3 can carry a power-up here, at a 10%
                    // chance.
                    rightPlatformSelector = Random.Range(0, 6);
                    if(rightPlatformSelector == 3)
                    {
                        float valuee3 = Random.value;
                        if (valuee3 <= 0.1)
                        {
                            PowerUpGeneration();
                        }
                    }
                }
                else
                {
                    objScreen.SetActive(true);
                    rightPlatformSelector = 3;
                }
                XoinGeneration(rightPlatformSelector);
                
                
            }
            else if (bossAppearTiming <= 0f)
            {
                // In the boss phase every platform is type 3 and gets a power-up 55% of the time.
                // Coins are added only while coinCount is 0 or less.
                rightPlatformSelector = 3;
                float valuee4 = Random.value;
                if(valuee4 <= 0.55)
                {
                    PowerUpGeneration();
                }
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(true);
                BossV1.SetActive(true);
                if (theLevel40LevelManager.coinCount <= 0)
                {
                    XoinGeneration(rightPlatformSelector);
                }
            }

            //Spawning Platform
            GameObject newRightPlatform = theRightPoolings[rightPlatformSelector].GetPooledObject();
            newRightPlatform.transform.position = transform.position;
            if(buildingSwitchSides == 0)
            {
                // With the generator unrotated, this is a 180° yaw that mirrors the platform.
                // XoinGeneration applies the same rule to coin groups.
                newRightPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newRightPlatform.transform.rotation = transform.rotation;
            }
            newRightPlatform.SetActive(true);
                
        }
    }



    /// <summary>
    /// Picks a coin-group pool that suits the platform type, places the group one platform height
    /// above the generator at z + 2, and mirrors it to match the platform. It then shows either
    /// child 0 (normal coins) or child 1 (the doubled set) depending on Coinx2Active. Indices 8 and
    /// 9 are used directly, so theXoinPoolings needs at least ten entries.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection)
    {
        if(rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        else if(rightPlatformSelection == 1)
        {
            xoinSelector = 8;
        }
        else if(rightPlatformSelection == 4)
        {
            
            // 0 gives group 1, 1 gives group 4, and 2 or 3 give group 9, so group 9 comes up half
            // the time.
            PreXoinSelector = Random.Range(0, 4);
            if (PreXoinSelector == 0)
            {
                xoinSelector = 1;
            }
            else if(PreXoinSelector == 1)
            {
                xoinSelector = 4;
            }
            else
            {
                xoinSelector = 9;
            }
        }
        else if(rightPlatformSelection == 5)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
            // Type 5 never gets group 8. Its draws go to 9 instead, giving 9 twice the weight.
            if(xoinSelector == 8)
            {
                xoinSelector = 9;
            }
        }
        GameObject newXoins = theXoinPoolings[xoinSelector].GetPooledXoins();
        newXoins.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        
        if (buildingSwitchSides == 0)
        {
            newXoins.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            newXoins.transform.rotation = transform.rotation;
        }
        newXoins.SetActive(true);

        Transform child1 = newXoins.transform.GetChild(0);
        Transform child2 = newXoins.transform.GetChild(1);

        if(theLevel40PowerUpManager.Coinx2Active == true)
        {
            // FindGameObjectsWithTag only finds active objects. Every active coin group is
            // switched here too, so groups already on screen match the current double-coin state.
            // Each one must have at least two children.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
                
            foreach(GameObject obj in objs)
            {
                Transform childrenS1 = obj.transform.GetChild(0);
                Transform childrenS2 = obj.transform.GetChild(1);
                childrenS2.gameObject.SetActive(true);
                childrenS1.gameObject.SetActive(false);
            }

            child1.gameObject.SetActive(false);
            child2.gameObject.SetActive(true);
            // Turns on every direct child of the shown set.
            foreach (Transform child in child2)
            {
                child.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
                
            foreach(GameObject obj in objs)
            {
                Transform childrenS1 = obj.transform.GetChild(0);
                Transform childrenS2 = obj.transform.GetChild(1);
                childrenS2.gameObject.SetActive(false);
                childrenS1.gameObject.SetActive(true);
            }
            
            child1.gameObject.SetActive(true);
            child2.gameObject.SetActive(false);
            foreach (Transform child in child1)
            {
                child.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Chooses a power-up pool from whether the golden shield was bought (saved pref, 0 when the
    /// key is missing) and the phase. Before the boss, a buyer gets pool 0 or 5 and anyone else
    /// gets 0 or 1; in the boss phase everyone gets 2 or 3. It spawns the power-up at x = 0, one
    /// step below the generator.
    /// </summary>
    public void PowerUpGeneration()
    {
        if(PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }

        if(boughtGoldenShield == 1)
        {


            if (bossAppearTiming > 0f)
            {
                int randy = Random.Range(0, 2);
                if (randy == 0)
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
                powerUpSelector = Random.Range(2, 4);
            }
        }
        else
        {


            if (bossAppearTiming > 0f)
            {
                powerUpSelector = Random.Range(0, 2);
            }
            else if (bossAppearTiming <= 0f)
            {
                powerUpSelector = Random.Range(2, 4);
            }
        }
        GameObject newPowerUp = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        newPowerUp.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
