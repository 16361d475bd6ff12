/*
 * Spawns a column of pooled platforms, coin patterns and occasional power-ups each time this
 * object rises above a generation point, stepping it back down by one platform height first. Until
 * objCountDown runs out, Update forces platform index 0 and shows the objective screen; after that
 * it picks the index at random within a range set by the scene. It then calls XoinGeneration,
 * which reads the buildingSwitchSides value just chosen so the coins face the same side as their
 * platform. XoinGeneration keeps xoinSelector and the ranOnce flags between calls as a small state
 * machine for each group of platforms. Update calls PowerUpGeneration only after an index 0
 * platform.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class sixPlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Set in Start from the y size of the template platform's BoxCollider2D. It is the vertical
    /// step between spawns and the offset used to place coins and power-ups.
    /// </summary>
    private float rightPlatformWidth;
    /// <summary>
    /// buildingSwitchSides is a field rather than a local because XoinGeneration reads the value
    /// Update last set in order to orient the coins.
    /// </summary>
    public int newMap1PlatformSelector, PowerUpSelector, xoinSelector, PreXoinSelector, buildingSwitchSides;
    public UnityEngine.UI.Slider slider;
    public UnityEngine.UI.Text Objective1Text;
    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level6PowerUpManager theLevel6PowerUpManager;
    public GameObject objScreen;

    public float ObjectiveBeginTime;
    public float objCountDown;
    public float newMap1PlatformPossibility;
    public int previousValue;
    public int previousBuildingValue;
    /// <summary>
    /// After any XoinGeneration branch for indices 0 to 6 runs, exactly one of these flags is true.
    /// It marks the platform group the current coin sequence belongs to, and a false flag means
    /// that group was just entered.
    /// </summary>
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool ranOnceFourth;
    public bool ranOnceFifth;
    public bool ranOnceSixth;
    public bool buildingRanOnce;
    public bool Testy;
    public int boughtGoldenShield;

    public GameObject[] objs;
    // Start is called before the first frame update
    void Start()
    {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        // The countdown keeps decreasing every frame, past zero as well, and nothing here resets
        // it.
        objCountDown -= Time.deltaTime;
        // At most one spawn happens per frame. The generator is moved down by the platform height
        // less 0.05 before the platform is placed at its new position.
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            // The scene name selects the ranges below. In any other scene, once the countdown is
            // over, newMap1PlatformSelector keeps its previous value.
            string sceneName = SceneManager.GetActiveScene().name;
            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                if (sceneName == "Level 6")
                {
                    // Random.Range with ints excludes its upper bound, so Level 6 gives 0 to 4
                    // with probability 0.35 and 0 to 3 otherwise. Index 4 therefore comes up about
                    // 0.35 × 1/5 = 7% of the time. Level 13 works the same way with 0 to 7, giving
                    // index 7 about 4.4% of the time.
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
                else if (sceneName == "Level 13")
                {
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
                // Until the countdown ends, every platform is index 0. In Levels 6 and 13 the
                // objective screen stays up until the slider reaches 60 or 120.
                newMap1PlatformSelector = 0;
                if (sceneName == "Level 6")
                {
                    if (slider.value < 60)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly for 60s ";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                    
                }
                else if (sceneName == "Level 13")
                {
                    if (slider.value < 120)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly for 120s";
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

            // The pool array needs as many entries as the largest index the scene can pick: 5 for
            // Level 6 and 8 for Level 13.
            GameObject newMap1Platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1Platform.transform.position = transform.position;
            // The value is 0 or 1 with equal chance; 0 turns the platform to the other side.
            buildingSwitchSides = Random.Range(0,2);
            if(buildingSwitchSides == 0)
            {
            newMap1Platform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newMap1Platform.transform.rotation = transform.rotation;
            }
            newMap1Platform.SetActive(true);

            // Each index 0 platform has a 7.5% chance to spawn a power-up. During the objective
            // phase every platform is index 0, so the chance applies to every spawn then.
            if(newMap1PlatformSelector == 0)
            {
                float ChanceTrue = Random.value;
                if (ChanceTrue <= 0.075)
                {
                    PowerUpGeneration();
                }
            }
            // This call must come after the rotation choice, because XoinGeneration copies that
            // choice onto the coins.
            XoinGeneration(newMap1PlatformSelector);


        }
    }




    
    /// <summary>
    /// Chooses the coin pattern pool for a platform index, grouping the indices as {0,1}, 2, 3, 4,
    /// 5 and 6. Entering a new group resets xoinSelector to that group's start value and clears the
    /// other groups' flags, so each group's sequence does not depend on what came before. An index
    /// above 6 matches no branch: xoinSelector and the flags stay as they were, and the last
    /// pattern is reused.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {
        if(newMap1platSelection == 0 || newMap1platSelection == 1)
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
            // After pattern 9 comes 0, 9 or 10 with equal chance, and after 0 or 10 always comes
            // 9, so two special patterns never appear in a row. Example: entering the group resets
            // xoinSelector to 9, so the first coin is already drawn from 0, 9 or 10.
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
                    xoinSelector = 10;
                }
            }
            else if (previousValue == 10)
            {
                xoinSelector = 9;
            }
        }
        else if(newMap1platSelection == 2)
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
            // Same scheme as indices 0 and 1, with 2 in place of 10.
            previousValue = xoinSelector;
            if (previousValue == 0)
            {
                xoinSelector = 9;
            }
            else if (previousValue == 9)
            {
                PreXoinSelector = Random.Range(0, 3);
                if(PreXoinSelector == 0)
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
        else if(newMap1platSelection == 3)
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
            // Index 3 always uses pattern 8; this check leaves the value unchanged.
            if (previousValue == 8)
            {
                xoinSelector = 8;
            }
        }
        else if(newMap1platSelection == 4)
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
            // Index 4 draws 0, 2 or 9 with equal chance on every call, whatever the previous
            // pattern was.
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
            // Indices 5 and 6 always use pattern 8; previousValue is only recorded here.
            previousValue = xoinSelector;
            xoinSelector = 8;
        }
        else if(newMap1platSelection == 6)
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

        // xoinSelector must be a valid index into theXoinPoolings, which therefore needs at least
        // 11 entries so that pattern 10 exists.
        GameObject newXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        // The coin pattern sits one step above the generator's current height and 2 units further
        // along z, on the side given by buildingSwitchSides.
        newXoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if (buildingSwitchSides == 0)
        {
            newXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            newXoin.transform.rotation = transform.rotation;
        }
        newXoin.SetActive(true);

        // The pattern object must have the normal coins as child 0 and the doubled coins as child
        // 1.
        Transform coinObject = newXoin.transform.GetChild(0);
        Transform doubleCoinObject = newXoin.transform.GetChild(1);


        // Every active object tagged Xoinny is switched to match the double-coin state, not just
        // the new one. Existing patterns therefore change over only at the next spawn after the
        // power-up starts or ends.
        if (theLevel6PowerUpManager.Coinx2Active)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj in objs)
            {
                Transform coinObj = obj.transform.GetChild(0);
                Transform doubleCoinObj = obj.transform.GetChild(1);
                doubleCoinObj.gameObject.SetActive(true);
                coinObj.gameObject.SetActive(false);
            }
            coinObject.gameObject.SetActive(false);
            doubleCoinObject.gameObject.SetActive(true);
            // Every child of the shown set is reactivated, so a pattern whose coins had been
            // turned off appears whole again.
            foreach (Transform child in doubleCoinObject)
            {
                child.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj in objs)
            {
                Transform coinObj = obj.transform.GetChild(0);
                Transform doubleCoinObj = obj.transform.GetChild(1);
                doubleCoinObj.gameObject.SetActive(false);
                coinObj.gameObject.SetActive(true);
            }
            coinObject.gameObject.SetActive(true);
            doubleCoinObject.gameObject.SetActive(false);
            foreach (Transform child in coinObject)
            {
                child.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// If BoughtGoldenShield is stored as 1, the pick is pool 0 or 2 with equal chance; otherwise
    /// it is 0 or 1. Pool 2 is reached only when the value is 1, and pool 1 only when it is not. A
    /// missing key counts as 0.
    /// </summary>
    public void PowerUpGeneration()
    {
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }
        if(boughtGoldenShield == 1)
        {
            int GoldenShieldSelector = Random.Range(0, 2);
            if(GoldenShieldSelector == 0)
            {
                PowerUpSelector = 0;
            }
            else
            {
                PowerUpSelector = 2;
            }
        }
        else
        {
            PowerUpSelector = Random.Range(0, 2);
        }
        GameObject newPowerUpObj = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // The power-up is placed at x 0 whatever the generator's x, and one step below the
        // generator's already lowered height. It takes the generator's own rotation, not the
        // flipped one.
        newPowerUpObj.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUpObj.transform.rotation = transform.rotation;
        newPowerUpObj.SetActive(true);
    }

}
