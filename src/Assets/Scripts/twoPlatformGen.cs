/*
 * When the generator is above rightGenerationPoint, it steps down one platform height and takes a
 * platform from one of the NewMap1Pooling pools. It then puts a coin pattern on the platform and
 * sometimes a power-up. Which platform comes depends on the scene name and on objCountDown: while
 * that countdown runs, only platform 0 is used and an objective banner may show. XoinGeneration
 * keeps state per platform type in xoinSelector and the ranOnce flags, so that patterns follow
 * fixed transitions. It also switches every "Xoinny" object's two children to match Coinx2Active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class twoPlatformGen : MonoBehaviour
{
 

    public GameObject theRightPlatform;
    
    public Transform rightGenerationPoint;
 

    private float rightPlatformWidth;

    


    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int buildingSwitchSides;
    public Slider slider;
    public Text Objective1Text;

    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level2PowerUpManager theLevel2PowerUpManager;
    public GameObject objScreen;

    public float ObjectiveBeginTime;
    /// <summary>
    /// Counts down on every frame from its inspector value; while it is still positive, only
    /// platform 0 is spawned and the banner logic runs.
    /// </summary>
    public float objCountDown;
    public float newMap1PlatformPossibility;
    public int previousValue;
    public int previousBuildingValue;
    /// <summary>
    /// One flag per branch of XoinGeneration (types 0 and 1 share ranOnceFirst). The set flag marks
    /// the branch used last; entering another branch clears the rest and resets xoinSelector to
    /// that branch's starting pattern.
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
        
        // The collider's height is the vertical step between platforms and the offset for coins
        // and power-ups.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
        

    }

    // Update is called once per frame
    public void Update()
    {
        
        objCountDown -= Time.deltaTime;

        // At most one platform per frame, so a generation point far below takes several frames to
        // catch up. Each step moves down by height minus 0.05, so neighbouring platforms overlap
        // by 0.05 units.
        if (transform.position.y > rightGenerationPoint.position.y)

        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            string sceneName = SceneManager.GetActiveScene().name;

            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);

                if (sceneName == "Level 2")
                {
                    // Index 4 is only possible in the 35% branch, at a 1-in-5 chance there, so
                    // 0.35 × 0.2 = 7%. Level 12 gets index 7 the same way. Other scenes leave the
                    // selector at its last value.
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

                else if (sceneName == "Level 12")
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

            } else

            {
                // The banner shows while the slider is below 200 in Level 2 or below 400 in Level
                // 12.
                newMap1PlatformSelector = 0;

                if (sceneName == "Level 2")

                {
                    if (slider.value < 200)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Double Coin Once";
                    } else
                    {
                        objScreen.SetActive(false);
                    }
                }

                else if (sceneName == "Level 12")

                {
                    if (slider.value < 400)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Double Coin Twice";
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


            

            // theNewMap1Poolings needs indices up to 4 for Level 2 and up to 7 for Level 12.
            GameObject newNewMap1Platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();

            newNewMap1Platform.transform.position = transform.position;

            // Random.Range(0, 2) gives 0 or 1 with equal chance. XoinGeneration reuses this value
            // to turn the coins the same way, so it must be set before that call.
            buildingSwitchSides = Random.Range(0,2);

            if (buildingSwitchSides == 0)
            {
                newNewMap1Platform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newNewMap1Platform.transform.rotation = transform.rotation;
            }

            newNewMap1Platform.SetActive(true);

            
            // Power-ups come only on platform 0, with about a 9% chance.
            if (newMap1PlatformSelector == 0)
            {
                float powerUpGenChances = Random.value;

                if (powerUpGenChances <= 0.09)
                {
                    PowerUpGeneration();
                }

            }
            XoinGeneration(newMap1PlatformSelector);
            

        }
        
    }

    public void XoinGeneration(int newMap1platSelection)
  {

        // Types 0 and 1: from 9, the next pattern is 0, 9 or 10 with a 1/3 chance each; 0 and 10
        // always go back to 9, so they never repeat back to back, e.g. 9 → 10 → 9 → 0 → 9.
        if (newMap1platSelection == 0 || newMap1platSelection == 1)
        {

            if (!ranOnceFirst)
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

            // Type 2 follows the same rules with pattern 2 in place of 10.
            if (!ranOnceSecond)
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

            // Type 3 always ends on pattern 8.
            if (!ranOnceThird)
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

            if (previousValue == 8)
            {
                xoinSelector = 8;
            }

        }

        else if (newMap1platSelection == 4)
        {

            if (!ranOnceFourth)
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

            // Type 4 ignores the previous pattern: 0, 2 or 9, each with a 1/3 chance.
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

            // Types 5 and 6 always use pattern 8.
            if (!ranOnceFifth)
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

        else if (newMap1platSelection == 6)
        {
            if (!ranOnceSixth)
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


        // Selection 7 matches no branch, so the previous xoinSelector is reused and no flag
        // changes; theXoinPoolings needs indices up to 10.
        GameObject newXoin = theXoinPoolings[xoinSelector].GetPooledXoins();


       // The coins go one platform height above the generator and 2 units further along z.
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

        // Each coin object needs at least two children: child 0 is shown without Coinx2Active and
        // child 1 with it.
        Transform theChild = newXoin.transform.GetChild(0);
        Transform theChild2 = newXoin.transform.GetChild(1);

        if (theLevel2PowerUpManager.Coinx2Active == false)
        {
            // FindGameObjectsWithTag returns only active objects, so newXoin, already activated,
            // is included when tagged, and every shown coin set switches to child 0.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");


            foreach (GameObject otherGO in objs)
            {
                Transform otherChild = otherGO.transform.GetChild(0);
                Transform otherChild2 = otherGO.transform.GetChild(1);
                otherChild2.gameObject.SetActive(false);
               otherChild.gameObject.SetActive(true);

            }
            

            theChild.gameObject.SetActive(true);

            theChild2.gameObject.SetActive(false);

            // Turning on each grandchild brings back coins that were switched off in an earlier
            // use of this pooled object.
            foreach (Transform child in theChild)
            {
                child.gameObject.SetActive(true);
            }

        }
        else
        {
             // The same switch as above, but to child 1 while Coinx2Active is set.
             objs = GameObject.FindGameObjectsWithTag("Xoinny");
            

            foreach (GameObject otherGO in objs)
            {
                Transform otherChild = otherGO.transform.GetChild(0);
                Transform otherChild2 = otherGO.transform.GetChild(1);
                otherChild2.gameObject.SetActive(true);
                otherChild.gameObject.SetActive(false);

            }
            

            theChild.gameObject.SetActive(false);

            theChild2.gameObject.SetActive(true);

            foreach (Transform child in theChild2)
            {
                child.gameObject.SetActive(true);
            }

        }

     
  }

    /// <summary>
    /// Always uses pool 0 and x = 0. Update has already stepped the generator down, so y − height +
    /// 0.05 puts the power-up one step below the platform just spawned.
    /// </summary>
    public void PowerUpGeneration()

    {
        GameObject newPowerUp = thePowerUpPoolings[0].GetPooledx2PowerUp();

        newPowerUp.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);

    }




}
