/*
 * Drives an endless downward stack of pooled building platforms, advancing one platform step each
 * time this generator's transform rises above rightGenerationPoint. On each step, Update picks a
 * platform pool index according to the active scene and an objective countdown, then places and
 * orients that platform. It then may spawn a power-up and always calls XoinGeneration, which
 * passes a small state machine held in the ranOnce flags and xoinSelector to choose a coin-pattern
 * pool. Coins copy the side choice stored in buildingSwitchSides, and their single or doubled
 * display follows the power-up manager's Coinx2Active flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fourPlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Holds the platform collider's size.y, not its x size, and serves as the vertical step
    /// between consecutive platforms.
    /// </summary>
    private float rightPlatformWidth;

    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    /// <summary>
    /// 0 means the turned orientation and 1 means the generator's own rotation; Update sets it and
    /// XoinGeneration reads it so coins match their platform.
    /// </summary>
    public int buildingSwitchSides;

    public Slider slider;
    public Text Objective1Text;

    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level4PowerUpManager theLevel4PowerUpManager;

    public GameObject objScreen;
    /// <summary>
    /// While objCountDown is above zero, Update forces platform pool 0 and may show the objective
    /// screen; it is reduced by frame time on every frame.
    /// </summary>
    public float ObjectiveBeginTime;
    public float objCountDown;
    public float newMap1PlatformPossibility;

    public int previousValue;
    public int previousBuildingValue;


    /// <summary>
    /// Each flag marks the platform type whose coin sequence is currently running; a false flag
    /// means the type just changed, so its sequence restarts from its start value.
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

  void Start()
  {
      // Cached once here; every later step, coin height and power-up height depend on it.
      rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    public void Update()
    {
        objCountDown -= Time.deltaTime;
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Moves down by the collider height less 0.05, so each new platform overlaps the
            // previous one by 0.05 units.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            string levelAsText = SceneManager.GetActiveScene().name;

            // After the countdown ends the objective screen is hidden. Random.Range(int,int)
            // excludes its max, so in Level 4 a 35% roll allows pools 0–4 and otherwise 0–3. Level
            // 15 allows 0–7 or 0–6. Any other scene keeps the previous selector.
            if(objCountDown <= 0)
            {
                objScreen.SetActive(false);
                if (levelAsText == "Level 4")
                {
                    newMap1PlatformPossibility = Random.value;
                    if(newMap1PlatformPossibility <= 0.35)
                    {
                         newMap1PlatformSelector = Random.Range(0, 5);
                    }
                    else
                    {
                         newMap1PlatformSelector = Random.Range(0, 4);
                    }
                }
                else if (levelAsText == "Level 15")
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
                // During the countdown only pool 0 is used. The objective text shows until the
                // slider reaches 100 in Level 4 or 200 in Level 15.
                newMap1PlatformSelector = 0;

                if (levelAsText == "Level 4")
                {
                    if(slider.value < 100)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Shield Once";

                    }
                    else
                    {
                        objScreen.SetActive(false);

                    }
                    
                }
                else if (levelAsText == "Level 15")
                {
                    if (slider.value < 200)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Use Shield Twice";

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

            
            GameObject newMap1Platformz = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1Platformz.transform.position = transform.position;


            // Random.Range(0, 2) yields 0 or 1 with equal chance.
            buildingSwitchSides = Random.Range(0, 2);

            if(buildingSwitchSides == 0)
            {
                // Adds 180 to the y value used for the euler angles, giving the turned variant of
                // the platform.
                newMap1Platformz.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newMap1Platformz.transform.rotation = transform.rotation;

            }
            newMap1Platformz.SetActive(true);


            // Power-ups can appear only on pools 0–3, with a 7.5% chance per step, for example
            // when Random.value returns 0.05.
            if (newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3)
            {
                float powerUpSpawnRate = Random.value;

                if (powerUpSpawnRate <= 0.075)
                {
                    PowerUpGeneration();
                }
            }

            XoinGeneration(newMap1PlatformSelector);
        }

    }

    /// <summary>
    /// Updates xoinSelector from the platform type and its previous value, then activates a coin
    /// group from that pool one platform step above the current position. Type 0/1 cycles 9 → {0,
    /// 9, 10} at random, and 0 or 10 lead back to 9. Type 2 works the same way with 2 in place of
    /// 10. Type 3 stays at 8. Type 4 draws 0, 2 or 9 on every call. Types 5 and 6 always use 8.
    /// Selector 7 matches no branch, so the last xoinSelector is reused.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {

        if (newMap1platSelection == 0 || newMap1platSelection == 1)
        {
            // Resetting to 9 on a type change stops a value from another sequence from carrying
            // over. For example, 2 left by type 4 would otherwise fall through every branch below
            // unchanged.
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
        else if(newMap1platSelection == 2)
        {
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
                else if(PreXoinSelector == 1)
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

            // Unlike the 0/1 and 2 sequences, the draw here ignores previousValue, so any of the
            // three patterns can repeat.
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

        GameObject newXoinz = theXoinPoolings[xoinSelector].GetPooledXoins();

        // z + 2 places the coins in front of the platform, raised by one platform height.
        newXoinz.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);

        if (buildingSwitchSides == 0)
        {
            newXoinz.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);

        }
        else
        {
            newXoinz.transform.rotation = transform.rotation;

        }

        newXoinz.SetActive(true);

        // Child 0 holds the single-value coin layout and child 1 holds the doubled layout; exactly
        // one is shown.
        Transform child1 = newXoinz.transform.GetChild(0);
        Transform child2 = newXoinz.transform.GetChild(1);

        if (theLevel4PowerUpManager.Coinx2Active == true)
        {
            // Every active object tagged Xoinny is switched, not only the new group, so coins
            // already on screen change layout as soon as Coinx2Active changes.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject _xoin in objs)
            {
                Transform _child1 = _xoin.transform.GetChild(0);
                Transform _child2 = _xoin.transform.GetChild(1);
                _child2.gameObject.SetActive(true);
                _child1.gameObject.SetActive(false);
            }


            child1.gameObject.SetActive(false);
            child2.gameObject.SetActive(true);

            // Re-enables each coin in the shown layout, so a reused pooled group appears with
            // every coin present.
            foreach (Transform xoinIndividuals in child2)
            {
                xoinIndividuals.gameObject.SetActive(true);
            }
        }
        else
        {
            // Reverses the switch above for every tagged object when the doubling power-up is off.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject _xoin in objs)
            {
                Transform _child1 = _xoin.transform.GetChild(0);
                Transform _child2 = _xoin.transform.GetChild(1);
                _child2.gameObject.SetActive(false);
                _child1.gameObject.SetActive(true);
            }

            child1.gameObject.SetActive(true);
            child2.gameObject.SetActive(false);

            foreach (Transform xoinIndividuals in child1)
            {
                xoinIndividuals.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Spawns one power-up from pool 2 if the saved BoughtGoldenShield value is 1, and from pool 1
    /// in every other case, including when the key is missing. Pool 0 is never chosen here.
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

        if (boughtGoldenShield == 1)
        {
            PowerUpSelector = 2;
        }
        else
        {
            PowerUpSelector = 1;
        }

        GameObject newMap1Platformzz = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();

        // x is fixed at 0 rather than the generator's x, and y sits one platform step below the
        // current position.
        newMap1Platformzz.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newMap1Platformzz.transform.rotation = transform.rotation;
        newMap1Platformzz.SetActive(true);

    }
}
