/*
 * Spawns a vertical run of pooled platforms, one each time this spawner rises above
 * rightGenerationPoint. At each spawn it steps the spawner down, picks a platform pool index and
 * places that platform in one of two orientations. It may add an x2 power-up below the platform,
 * then places a pooled coin set through XoinGeneration. While objCountDown is positive, only pool
 * 0 is used and an objective panel may show. The ranOnce flags and xoinSelector carry state across
 * spawns, so each coin set depends on the previous one. Every "Xoinny" object is switched between
 * normal and double coins by Level5PowerUpManager.Coinx2Active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fivePlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Holds the y size of theRightPlatform's BoxCollider2D, read once in Start. It serves as the
    /// vertical step between spawns and as the height offset for coins.
    /// </summary>
    private float rightPlatformWidth;

    /// <summary>
    /// Index into theNewMap1Poolings for the current platform; it is also the group key passed to
    /// XoinGeneration.
    /// </summary>
    public int newMap1PlatformSelector;
    public int PowerUpSelector;

    /// <summary>
    /// Index into theXoinPoolings; its value from the last spawn decides the next choice in
    /// XoinGeneration.
    /// </summary>
    public int xoinSelector;
    public int PreXoinSelector;

    /// <summary>
    /// Drawn as 0 or 1 per spawn and reused for the coin set, so the coins share their platform's
    /// orientation.
    /// </summary>
    public int buildingSwitchSides;

    public Slider slider;
    public Text Objective1Text;

    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level5PowerUpManager theLevel5PowerUpManager;
    public GameObject objScreen;

    public float ObjectiveBeginTime;
    /// <summary>
    /// Seconds left before random platform pools are used. It drops every frame and is allowed to
    /// go below zero.
    /// </summary>
    public float objCountDown;

    public float newMap1PlatformPossibility;

    public int previousValue;
    public int previousBuildingValue;

    /// <summary>
    /// At most one of these flags is true: the one for the platform group XoinGeneration last
    /// handled. Entering a new group clears the rest and reseeds xoinSelector.
    /// </summary>
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool ranOnceFourth;
    public bool ranOnceFifth;
    public bool ranOnceSixth;

    public bool buildingRanOnce;

    public bool Testy;


    //for power up tag changing
    public GameObject[] objs;


    // Start is called before the first frame update
    void Start()
    {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }


    // Update is called once per frame
    public void Update()
    {
        objCountDown -= Time.deltaTime;

        // Spawns at most once per frame, only after the spawner passes above the generation point.
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Steps down by the collider height less 0.05. With a height of 10, y goes from 25 to
            // 15.05, so adjacent pieces overlap by 0.05.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            string levelName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                if (levelName == "Level 5")
                {
                    // In Level 5, pool 4 is reachable only in the 35% branch, and then with chance
                    // 1/5, so about 7% of spawns use it. Pools 0 to 3 take the rest.
                    newMap1PlatformPossibility = Random.value;
                    if (newMap1PlatformPossibility <= 0.35)
                    {
                        newMap1PlatformSelector = Random.Range(0, 5);
                    }
                    else
                    {
                        newMap1PlatformSelector = Random.Range(0, 4);
                    }
                }
                else if (levelName == "Level 16")
                {
                    // In Level 16, pool 7 gets 0.35 × 1/8 ≈ 4.4% of spawns, and pools 0 to 6 share
                    // the remainder.
                    newMap1PlatformPossibility = Random.value;
                    if (newMap1PlatformPossibility <= 0.35)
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
                // Before the countdown ends, every spawn uses pool 0. The panel shows again at
                // each spawn while the slider stays below the scene's target.
                newMap1PlatformSelector = 0;
                if (levelName == "Level 5")
                {
                    if (slider.value < 100)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Collect 100 Coins";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else if (levelName == "Level 16")
                {
                    if (slider.value < 200)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Collect 200 Coins";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else
                {
                    // In other scenes the panel stays hidden, and after the countdown the selector
                    // keeps its last value, which is 0 if it was set here earlier.
                    objScreen.SetActive(false);
                }
            }

            // The pool array must cover every index that can be chosen: 5 entries for Level 5 and
            // 8 for Level 16.
            GameObject theNewMap1Platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            theNewMap1Platform.transform.position = transform.position;
            // Range(0, 2) returns 0 or 1 with equal odds; 0 selects the rotated orientation.
            buildingSwitchSides = UnityEngine.Random.Range(0, 2);
            if(buildingSwitchSides == 0)
            {
                theNewMap1Platform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z); ;
            }
            else
            {
                theNewMap1Platform.transform.rotation = transform.rotation;
            }
            theNewMap1Platform.SetActive(true);

            // Only pools 0 to 3 can get a power-up, with a 7.5% chance per spawn. Level 5 pool 4
            // and Level 16 pools 4 to 7 never do.
            if (newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3)
            {
                float PowerUpPossibility = Random.value;
                if (PowerUpPossibility <= 0.075)
                {
                    PowerUpGeneration();
                }
            }
            else
            {

            }



            // Runs after the platform is placed, so the coins use the spawner's new position and
            // this spawn's buildingSwitchSides.
            XoinGeneration(newMap1PlatformSelector);
        }
    }


    /// <summary>
    /// Chooses a coin-set pool index from the platform group and the previous choice, then places
    /// and activates that set. Groups 0–1 and 2 alternate between 9 and a random set. Groups 3, 5
    /// and 6 always use 8, and group 4 picks at random each time.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {
        // For example, the first spawn in this group seeds 9, so the random branch runs at once. A
        // 0 or 10 is always followed by 9, so neither appears twice in a row.
        if (newMap1platSelection == 0 || newMap1platSelection == 1)
        {
            if (ranOnceFirst == false)
            {
                ranOnceSixth = false;
                ranOnceFifth = false;
                ranOnceFirst = true;
                ranOnceThird = false;
                ranOnceFourth = false;
                ranOnceSecond = false;

                xoinSelector = 9;
            }
            previousValue = xoinSelector;

            if (previousValue == 0)
            {
                xoinSelector = 9;
            }

            else if (previousValue == 9)
            {
                // Range(0, 3) gives 0, 1 or 2, so each of 0, 9 and 10 has a one-third chance.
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
                    xoinSelector = 10;
                }
            }
            else if (previousValue == 10)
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
                    // Same pattern as groups 0–1, but with set 2 in place of set 10.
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
                ranOnceThird = true;
                ranOnceFirst = false;
                ranOnceSecond = false;
                ranOnceFourth = false;
                xoinSelector = 8;
            }
            previousValue = xoinSelector;

            // The seed is 8 and only 8 maps to 8, so this group always uses set 8.
            if (previousValue == 8)
            {
                xoinSelector = 8;
            }
        }
        else if (newMap1platSelection == 4)
        {
            if (ranOnceFourth == false)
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

            // The previous value is not consulted here, so 0, 2 and 9 each get a one-third chance
            // on every spawn.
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
        else if (newMap1platSelection == 5)
        {
            if (ranOnceFifth == false)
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

            // Groups 5 and 6 always use set 8, whatever came before.
            xoinSelector = 8;
        }
        else if (newMap1platSelection == 6)
        {
            if (ranOnceSixth == false)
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

        GameObject theLowPlatform = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Placed one collider height above the spawner and 2 units further along z.
        theLowPlatform.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0)
        {
            theLowPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z); ;
        }
        else
        {
            theLowPlatform.transform.rotation = transform.rotation;
        }
        theLowPlatform.SetActive(true);

        Transform xoinChildNormal = theLowPlatform.transform.GetChild(0); //normal xoin
        Transform xoinDoubleChild = theLowPlatform.transform.GetChild(1); //double xoin

        
        // Each set's child 0 holds normal coins and child 1 holds double coins. Both children are
        // switched for all tagged sets as well as the new one, so sets already on screen follow
        // the current power-up state.
        if (theLevel5PowerUpManager.Coinx2Active)
        {
            // FindGameObjectsWithTag returns only active objects, and each one found must have at
            // least two children or GetChild throws.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject Xoin in objs)
            {
                Transform xoinNormalchild = Xoin.transform.GetChild(0);
                Transform xoinDoublechild = Xoin.transform.GetChild(1);
                xoinDoublechild.gameObject.SetActive(true);
                xoinNormalchild.gameObject.SetActive(false);
            }

            xoinChildNormal.gameObject.SetActive(false);
            xoinDoubleChild.gameObject.SetActive(true);
            // Reactivates every coin under the visible child so that a reused pooled set starts
            // complete.
            foreach (Transform child in xoinDoubleChild)
            {
                child.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject Xoin in objs)
            {
                Transform xoinNormalchild = Xoin.transform.GetChild(0);
                Transform xoinDoublechild = Xoin.transform.GetChild(1);
                xoinDoublechild.gameObject.SetActive(false);
                xoinNormalchild.gameObject.SetActive(true);
            }

            xoinChildNormal.gameObject.SetActive(true);
            xoinDoubleChild.gameObject.SetActive(false);
            foreach (Transform child in xoinChildNormal)
            {
                child.gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Always takes from pool index 2, so thePowerUpPoolings needs at least three entries.
    /// </summary>
    public void PowerUpGeneration()
	{
        GameObject x2PowerUp = thePowerUpPoolings[2].GetPooledx2PowerUp();
        // Sets x to 0 and y one step below the spawner's new position, matching the step size used
        // in Update.
        x2PowerUp.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        x2PowerUp.transform.rotation = transform.rotation;
        x2PowerUp.SetActive(true);
	}
}
