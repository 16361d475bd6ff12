/*
 * Spawns pooled platforms, coin sets and occasional power-ups, one step per frame in which this
 * object's y rises above rightGenerationPoint's y. Each step moves the generator down by one
 * platform height and picks a platform index from the scene name and an objective countdown. It
 * then hands that index to XoinGeneration, which runs a small state machine over xoinSelector to
 * choose the next coin pattern. Both spawners read buildingSwitchSides, so a coin set takes the
 * same facing as the platform spawned with it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class threePlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Height of theRightPlatform's BoxCollider2D (its size.y), set in Start. It is the step
    /// between platforms and the coin offset above each one.
    /// </summary>
    private float rightPlatformWidth;

    /// <summary>
    /// Index into theNewMap1Poolings. Level 3 can yield up to 4 and Levels 14 and 19 up to 7, so
    /// those arrays need 5 and 8 entries.
    /// </summary>
    public int newMap1PlatformSelector;

    /// <summary>
    /// Index into thePowerUpPoolings: 1 on Level 3 and 2 on Levels 14 and 19. Other scenes leave it
    /// as it was.
    /// </summary>
    public int PowerUpSelector;

    /// <summary>
    /// Index into theXoinPoolings. The transitions below produce 0, 2, 8, 9 or 10, or keep the
    /// previous value, so that array needs at least 11 entries.
    /// </summary>
    public int xoinSelector;
    /// <summary>
    /// Random roll in 0..2 that XoinGeneration maps onto a pattern index.
    /// </summary>
    public int PreXoinSelector;
    public int buildingSwitchSides;

    public Slider slider;
    public Text Objective1Text;

    public NewMap1Pooling[] theNewMap1Poolings;

    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level3PowerUpManager theLevel3PowerUpManager;

    public GameObject objScreen;

    public float ObjectiveBeginTime;
    /// <summary>
    /// Counts down every frame. While it is above zero, each step uses platform 0 and may show the
    /// objective screen.
    /// </summary>
    public float objCountDown;

    public float newMap1PlatformPossibility;

    /// <summary>
    /// Holds xoinSelector as it stood before the current transition, which the branches compare
    /// against.
    /// </summary>
    public int previousValue;

    public int previousBuildingValue;

    /// <summary>
    /// After the first coin spawn at most one of these six is true, marking the platform group
    /// whose pattern sequence is running. Switching groups reseeds xoinSelector.
    /// </summary>
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool ranOnceFourth;
    public bool ranOnceFifth;
    public bool ranOnceSixth;

    public bool buildingRanOnce;

    public bool Testy;

    public GameObject[] objs;

    // Start is called before the first frame update
    void Start()
    {
        // Start must run before the first spawn, because every offset below uses this height.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        // Decremented on every frame, not just on spawn frames, so the objective phase lasts a
        // fixed time.
        objCountDown -= Time.deltaTime;

        //At Regular Interval or Proper Position, the transform generates a new platform
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Steps down by the platform height less 0.05, so neighbouring platforms overlap by
            // 0.05; e.g. height 10 at y 50 gives y 40.05.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            // The scene name picks the platform range, the power-up and the objective text below.
            string levelCheck = SceneManager.GetActiveScene().name;

            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                if (levelCheck == "Level 3")
                {
                    // A roll at or below 0.35 widens the range by one index, so the top platform
                    // appears only on that branch; e.g. on Level 3, index 4 needs a roll of 0.35
                    // or less and then a 1-in-5 pick, about 7% per step.
                    newMap1PlatformPossibility = Random.value;
                    if (newMap1PlatformPossibility <= .35f)
                    {
                        newMap1PlatformSelector = Random.Range(0, 5);
                    }
                    else
                    {
                        newMap1PlatformSelector = Random.Range(0, 4);
                    }
                }
                else if (levelCheck == "Level 14")
                {
                    // Same scheme over 0..7, with index 7 reachable only on the 35% branch.
                    newMap1PlatformPossibility = Random.value;
                    if (newMap1PlatformPossibility <= .35f)
                    {
                        newMap1PlatformSelector = Random.Range(0, 8);
                    }
                    else
                    {
                        newMap1PlatformSelector = Random.Range(0, 7);
                    }
                }
                else if (levelCheck == "Level 19")
                {
                    newMap1PlatformPossibility = Random.value;
                    if (newMap1PlatformPossibility <= .35f)
                    {
                        newMap1PlatformSelector = Random.Range(0, 8);
                    }
                    else
                    {
                        newMap1PlatformSelector = Random.Range(0, 7);
                    }
                }
            }

            else
            {
                // During the countdown every step reuses platform 0. The objective screen shows
                // only while the slider is under the level's target: 100 on Levels 3 and 14, and
                // 300 on Level 19.
                newMap1PlatformSelector = 0;
                
                if(levelCheck == "Level 3")
                {
                    if(slider.value < 100)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Coin Spinner Once";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else if(levelCheck == "Level 14")
                {
                    if (slider.value < 100)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Heavens Coins Once";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else if (levelCheck == "Level 19")
                {
                    if (slider.value < 300)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Heavens Coins 3 Times";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else
                {
                    objScreen.SetActive(false);
                }
            }
            
            // Scenes other than the three named skip the selection above, so the index keeps its
            // last value.
            GameObject newMap1 = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1.transform.position = transform.position;

            // 0 gives the turned rotation and 1 copies the generator's. XoinGeneration reads this
            // same value, so it must be set before that call.
            buildingSwitchSides = Random.Range(0, 2);
            if(buildingSwitchSides == 0)
            {
                newMap1.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newMap1.transform.rotation = transform.rotation;
            }
            newMap1.SetActive(true);

            // Power-ups can appear only with platforms 0 to 3, each with a 7.5% chance per step.
            if(newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3)
            {
                float CoinAnomaly = Random.value;
                if (CoinAnomaly <= .075f)
                {
                    if(levelCheck == "Level 3")
                    {
                        PowerUpSelector = 1;
                    }
                    else if (levelCheck == "Level 14")
                    {
                        PowerUpSelector = 2;
                    }
                    else if (levelCheck == "Level 19")
                    {
                        PowerUpSelector = 2;
                    }
                    // x2Coin Power Up Generation
                    PowerUpGeneration(PowerUpSelector);
                }
            }
            else
            {

            }

            // Runs after the platform and any power-up, using the same index and facing.
            XoinGeneration(newMap1PlatformSelector);
        }
    }


    /// <summary>
    /// Advances xoinSelector from its previous value according to the platform group, then spawns
    /// that coin set and matches its coins to the double-coin state.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {
        if(newMap1platSelection == 0 || newMap1platSelection == 1)
        {
            // This is the first step in this group since another group ran, so clear the other
            // groups' flags and seed the sequence at 9.
            if(ranOnceFirst == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = false;
                ranOnceFirst = true;
                ranOnceThird = false;
                ranOnceFourth = false;
                ranOnceSecond = false;
                xoinSelector = 9;
            }
            // Groups 0 and 1 alternate: 0 or 10 always go back to 9, and 9 moves to 0, 9 or 10
            // with equal odds; e.g. seed 9 with a roll of 2 gives 10, and the next step gives 9.
            previousValue = xoinSelector;
            if(previousValue == 0)
            {
                xoinSelector = 9;
            }
            else if(previousValue == 9)
            {
                PreXoinSelector = Random.Range(0, 3);
                if(PreXoinSelector == 0)
                {
                    xoinSelector = 0;
                }
                else if(PreXoinSelector == 1)
                {
                    xoinSelector = 9;
                }
                else
                {
                    xoinSelector = 10;
                }
            }
            else if(previousValue == 10)
            {
                xoinSelector = 9;
            }
        }
        else if (newMap1platSelection == 2)
        {
            if (ranOnceSecond == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = false;
                ranOnceSecond = true;
                ranOnceThird = false;
                ranOnceFirst = false;
                ranOnceFourth = false;
                xoinSelector = 9;
            }
            previousValue = xoinSelector;
            // Same cycle as groups 0 and 1, with 2 in place of 10.
            if (previousValue == 0)
            {
                xoinSelector = 9;
            }
            else if (previousValue == 9)
            {
                PreXoinSelector = Random.Range(0, 3);
                if (PreXoinSelector == 0)
                {
                    xoinSelector = 0;
                }
                else if (PreXoinSelector == 1)
                {
                    xoinSelector = 9;
                }
                else
                {
                    xoinSelector = 2;
                }
            }
            else if (previousValue == 2)
            {
                xoinSelector = 9;
            }
        }
        else if (newMap1platSelection == 3)
        {
            if (ranOnceThird == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = false;
                ranOnceSecond = false;
                ranOnceThird = true;
                ranOnceFirst = false;
                ranOnceFourth = false;
                xoinSelector = 8;
            }
            previousValue = xoinSelector;
            // Group 3 stays on pattern 8 once seeded.
            if (previousValue == 8)
            {
                xoinSelector = 8;
            }
        }
        else if(newMap1platSelection == 4)
        {
            if(ranOnceFourth == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = false;
                ranOnceFourth = true;
                ranOnceFirst = false;
                ranOnceSecond = false;
                ranOnceThird = false;
                xoinSelector = 9;
            }
            previousValue = xoinSelector;
            // Group 4 keeps no memory: each step picks 0, 2 or 9 with equal odds.
            PreXoinSelector = Random.Range(0, 3);
            if (PreXoinSelector == 0)
            {
                xoinSelector = 0;
            }
            else if (PreXoinSelector == 1)
            {
                xoinSelector = 2;
            }
            else
            {
                xoinSelector = 9;
            }
        }
        else if(newMap1platSelection == 5)
        {
            // Groups 5 and 6 always end on pattern 8.
            if(ranOnceFifth == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = true;
                ranOnceFirst = false;
                ranOnceSecond = false;
                ranOnceThird = false;
                ranOnceFourth = false;
                xoinSelector = 8;
            }
            previousValue = xoinSelector;
            xoinSelector = 8;
        }
        else if(newMap1platSelection == 6)
        {
            if(ranOnceSixth == false)
            {
                ranOnceSixth = true;
                ranOnceFifth = false;
                ranOnceFirst = false;
                ranOnceSecond = false;
                ranOnceThird = false;
                ranOnceFourth = false;
                xoinSelector = 8;
            }
            previousValue = xoinSelector;
            xoinSelector = 8;
        }

        // Platform index 7 matches no branch above, so it reuses whatever xoinSelector already
        // held.
        GameObject Xoins = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Placed one platform height above the generator and 2 units further along z.
        Xoins.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if (buildingSwitchSides == 0)
        {
            Xoins.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            Xoins.transform.rotation = transform.rotation;
        }
        Xoins.SetActive(true);

        // Each coin set needs at least two children: child 0 holds the plain coins and child 1 the
        // doubled ones.
        Transform CoinChild = Xoins.transform.GetChild(0);
        Transform SparklyCoinChild = Xoins.transform.GetChild(1);
        if (theLevel3PowerUpManager.Coinx2Active)
        {
            // Every active object tagged Xoinny, including the set just activated, switches to its
            // doubled child, so coins already on screen match the power-up state.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject Each in objs)
            {
                Transform CoinChildren = Each.transform.GetChild(0);
                Transform SparkyCoinChildren = Each.transform.GetChild(1);
                SparkyCoinChildren.gameObject.SetActive(true);
                CoinChildren.gameObject.SetActive(false);
            }

            CoinChild.gameObject.SetActive(false);
            SparklyCoinChild.gameObject.SetActive(true);
            // Turns each coin under the shown child on, so every coin in the newly placed set
            // starts active.
            foreach (Transform ChildCoins in SparklyCoinChild)
            {
                ChildCoins.gameObject.SetActive(true);
            }
        }
        else
        {
            // Without the power-up the swap runs the other way, back to the plain children.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject Each in objs)
            {
                Transform CoinChildren = Each.transform.GetChild(0);
                Transform SparkyCoinChildren = Each.transform.GetChild(1);
                SparkyCoinChildren.gameObject.SetActive(false);
                CoinChildren.gameObject.SetActive(true);
            }
            CoinChild.gameObject.SetActive(true);
            SparklyCoinChild.gameObject.SetActive(false);
            foreach (Transform ChildCoins in CoinChild)
            {
                ChildCoins.gameObject.SetActive(true);
            }
        }
    }
    

    /*
     * 
     * x2Coins
     * 
     */

    public void PowerUpGeneration(int PowerUpSelection)
    {
        // Indexes the pool with PowerUpSelector as Update set it just before this call.
        GameObject x2CoinPU = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // x is fixed at 0. y is the generator's y less one platform height plus 0.05, which is one
        // step below the platform just placed.
        x2CoinPU.transform.position = new Vector3(0f, (transform.position.y - rightPlatformWidth) + 0.05f, transform.position.z);
        x2CoinPU.transform.rotation = transform.rotation;
        x2CoinPU.SetActive(true);
    }
}
