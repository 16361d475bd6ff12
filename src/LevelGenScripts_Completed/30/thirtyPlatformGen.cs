/*
 * Spawns an endless vertical run of pooled platforms for level 30, with coin patterns and
 * power-ups placed beside them, and switches to a boss phase when a countdown runs out. Update
 * moves this generator down one platform step each time it rises above rightGenerationPoint, then
 * picks a platform pool index. XoinGeneration and PowerUpGeneration read that index,
 * bossAppearTiming and the generator's new position to place their pieces. Within a step, the same
 * buildingSwitchSides value sets the facing of both the platform and its coin group.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class thirtyPlatformGen : MonoBehaviour
{
    //Camera Settings
    public GameObject theRightPlatform;

    public Transform rightGenerationPoint;

    /// <summary>
    /// Step length between platforms. Start reads it once from the collider's y size, so the
    /// stacking runs along y.
    /// </summary>
    private float rightPlatformWidth;

    //Map-1 Platform Generation
    public int newMap1PlatformSelector;
    public int PowerUpSelector;

    public int xoinSelector;
    public int PreXoinSelector;
    public int PreXoinSelector1;

    //right and left platform selectors
    public int rightPlatformSelector;

    //side selector
    public int buildingSwitchSides;

    //NewScene
    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    //reference
    public Level30PowerUpManager theLevel30PowerUpManager;
    public Level30LevelManager theLevel30LevelManager;
    public Slider slider;
    public GameObject ProgressBar;
    public GameObject BossHealthBar;
    public GameObject objScreen;
    public float ObjectiveBeginTime;
    public float objCountDown;


    //Rate
    public int previousValue;
    public int previousBuildingValue;

    //run Once Condition
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;

    public bool buildingRanOnce;

    public bool Testy;


    // Start is called before the first frame update
    void Start()
    {
        // theRightPlatform must carry a BoxCollider2D, or Start throws here.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;

    }

    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode;
    public bool BossV2mode;

    public int powerUpSelector;
    public int boughtGoldenShield;

    public GameObject[] objs;


    public void Update()
    {
        // The objective screen timer stops at or just below zero rather than being clamped. The
        // later <= 0 test treats any value at or under zero as expired.
        if (objCountDown >= 0) {
            objCountDown -= Time.deltaTime;
        }
        // The boss countdown pauses while the player is dying, so time spent dying does not bring
        // the boss closer.
        if (theLevel30LevelManager.deathing == false) {
            bossAppearTiming -= Time.deltaTime;
        }

        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // The generator has risen above the generation point, so it steps down by the platform
            // height less 0.05 and neighbouring pieces overlap slightly. With a height of 10 it
            // moves 9.95.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

            // The value is 0 or 1. It is kept in a field so that XoinGeneration uses the same side
            // as this step's platform.
            buildingSwitchSides = UnityEngine.Random.Range(0, 2);

            // Normal phase. While the objective screen timer is still running, only platform 3 is
            // spawned.
            if(bossAppearTiming > 0)
            {
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(false);
                if (objCountDown <= 0)
                {
                    objScreen.SetActive(false);

                    // There are six pools, 0 to 5. Only pool 3 can carry a power-up here, with 55%
                    // odds, so about 9% of steps get one overall.
                    rightPlatformSelector = UnityEngine.Random.Range(0, 6);
                    if (rightPlatformSelector == 3)
                    {
                        float value = UnityEngine.Random.value;
                        if (value <= 0.55)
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
            else if (bossAppearTiming <= 0) {
                // Boss phase. Every step uses platform 3 and gets a power-up with 67% odds. Coin
                // groups appear only while the level manager's coinCount is zero or below.
                rightPlatformSelector = 3;

                float value1 = UnityEngine.Random.value;

                if (value1 <= 0.67)
                {
                    PowerUpGeneration();
                }

                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(true);
                BossV1.SetActive(true);
                if (theLevel30LevelManager.coinCount <= 0)
                {
                    XoinGeneration(rightPlatformSelector);
                }
            }

            // The pool index comes from whichever branch ran above. The pooled object is reused,
            // so its position, rotation and active state are set again each time.
            GameObject rightPlatformObject = theRightPoolings[rightPlatformSelector].GetPooledObject();
            rightPlatformObject.transform.position = transform.position;

            if (buildingSwitchSides == 0)
            {
                // Side 0 builds its rotation with Quaternion.Euler, adding 180 to the y term of
                // the generator's rotation. Side 1 copies the generator's rotation unchanged.
                rightPlatformObject.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
            }
            else
            {
                rightPlatformObject.transform.rotation = transform.rotation;
            }
            rightPlatformObject.SetActive(true);
        }
    }

    /// <summary>
    /// Picks a coin pattern pool for the given platform index, spawns it above the generator and
    /// matches every tagged coin group to the double-coin power-up.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection) {

        // Indexes outside 0 to 5 match no branch and reuse the xoinSelector left by the previous
        // call.
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            // Platforms 0, 2 and 3 allow any pattern pool.
            xoinSelector = UnityEngine.Random.Range(0, theXoinPoolings.Length);

        }
        else if (rightPlatformSelection == 1)
        {
            // Platform 1 always uses pattern 8.
            xoinSelector = 8;

        }
        else if (rightPlatformSelection == 4)
        {

            // Range(0, 4) gives 0 to 3. 0 maps to pattern 1, 1 maps to pattern 4, and both 2 and 3
            // map to pattern 9, so 9 is twice as likely.
            PreXoinSelector = UnityEngine.Random.Range(0, 4);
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
            xoinSelector = UnityEngine.Random.Range(0, theXoinPoolings.Length);
            // Any pattern is allowed except 8, which is swapped for 9, so 9 gets double weight.
            if (xoinSelector == 8)
            {
                xoinSelector = 9;
            }
        }

        GameObject xoinObject = theXoinPoolings[xoinSelector].GetPooledXoins();
        // The group sits one platform height above the generator and 2 units further along z.
        xoinObject.transform.position = new Vector3(transform.position.x, transform.position.y + (rightPlatformWidth), transform.position.z + 2);

        if (buildingSwitchSides == 0)
        {
            xoinObject.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
        }
        else
        {
            xoinObject.transform.rotation = transform.rotation;
        }
        xoinObject.SetActive(true);

        // Each pattern object must have the single-coin set as child 0 and the double-coin set as
        // child 1.
        Transform singleXoin = xoinObject.transform.GetChild(0);
        Transform doubleXoin = xoinObject.transform.GetChild(1);

        if (theLevel30PowerUpManager.Coinx2Active == true)
        {
            // While double coins are active, every object tagged Xoinny is switched to its double
            // set, so groups already on screen change along with the new one.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject child in objs)
            {
                Transform childNoIdea = child.transform.GetChild(0);
                Transform hEReefowef = child.transform.GetChild(1);
                hEReefowef.gameObject.SetActive(true);
                childNoIdea.gameObject.SetActive(false);
                
            }

            singleXoin.gameObject.SetActive(false);
            doubleXoin.gameObject.SetActive(true);
            // Every coin under the chosen set is switched on, whatever state the pooled group came
            // back in.
            foreach (Transform child5 in doubleXoin)
            {
                child5.gameObject.SetActive(true);
            }
            
        }
        else
        {
            // Otherwise the reverse applies: every tagged group shows its single set.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject child1 in objs)
            {
                Transform childNoIdea1 = child1.transform.GetChild(0);
                Transform hEReefowef1 = child1.transform.GetChild(1);
                hEReefowef1.gameObject.SetActive(false);
                childNoIdea1.gameObject.SetActive(true);

            }

            singleXoin.gameObject.SetActive(true);
            doubleXoin.gameObject.SetActive(false);
            foreach (Transform child5 in singleXoin)
            {
                child5.gameObject.SetActive(true);
            }
           
        }


    }


    /// <summary>
    /// Chooses a power-up pool from the saved golden-shield purchase and the boss countdown, then
    /// places one power-up in the current step.
    /// </summary>
    public void PowerUpGeneration()
    {

        // A missing key counts as not bought. Only the stored value 1 opens pool 5.
        if (PlayerPrefs.HasKey("BoughtGoldenShield") == true)
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }

        if (boughtGoldenShield == 1)
        {
            if (bossAppearTiming > 0)
            {
                // With the purchase, the normal phase picks pool 0 or 5 at even odds instead of 0
                // or 1.
                int value8 = UnityEngine.Random.Range(0, 2);
                if (value8 == 0)
                {
                    powerUpSelector = 0;
                }
                else
                {
                    powerUpSelector = 5;
                }
            }
            else if (bossAppearTiming <= 0) {
                // Range(2, 4) gives 2 or 3. The boss phase uses this same pair with or without the
                // purchase.
                powerUpSelector = UnityEngine.Random.Range(2, 4);
            }

        }
        else if (bossAppearTiming > 0)
        {
            powerUpSelector = UnityEngine.Random.Range(0, 2);
        }
        else if (bossAppearTiming <= 0)
        {
            powerUpSelector = UnityEngine.Random.Range(2, 4);
        }

        
        GameObject doubleCoinObject = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        // x is fixed at 0. y is one more step below the generator, which Update has already moved
        // down this frame.
        doubleCoinObject.transform.position = new Vector3(0, transform.position.y - (rightPlatformWidth) + 0.05f, transform.position.z);
        doubleCoinObject.transform.rotation = transform.rotation;
        doubleCoinObject.SetActive(true);

    }
}
