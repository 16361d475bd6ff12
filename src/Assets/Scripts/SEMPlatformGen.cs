/*
 * Builds the level as an endless column of pooled building segments, coin groups and power-ups. It
 * reads the current level from PlayerPrefs "LevelSelector". Each time the generator rises above
 * rightGenerationPoint, Update steps it down by one segment height and picks a segment index. It
 * places that segment, may add a power-up, and then passes the same index to XoinGeneration, which
 * places a matching coin group. The buildingSwitchSides field carries the random mirroring from
 * Update to XoinGeneration, so the building and its coins face the same way. The ranOnce flags and
 * xoinSelector carry the coin pattern from one segment to the next.
 */
using UnityEngine;
using UnityEngine.UI;

public class SEMPlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;

    /// <summary>
    /// The height of the segment's BoxCollider2D (size.y). It sets the downward step between
    /// segments and the vertical offsets of coins and power-ups.
    /// </summary>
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
    public SEMPowerUpManager theSEMPowerUpManager;

    public GameObject objScreen;

    public float ObjectiveBeginTime;

    /// <summary>
    /// Seconds left before random segments begin. While it is positive, only segment 0 spawns and
    /// the objective panel is refreshed.
    /// </summary>
    public float objCountDown;
    public float newMap1PlatformPossibility;
    public int previousValue;
    public int previousBuildingValue;
    /// <summary>
    /// At most one of these flags is set, marking which segment group the previous coin placement
    /// used. A change of group restarts the coin pattern.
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
    public SEMPlayerController theSEMPlayer;


    /// <summary>
    /// For each listed level, sets the slider range and shows the objective panel with its text
    /// only while the slider value is below one third of that range. Levels that are not listed
    /// leave the slider and panel as they are.
    /// </summary>
    public void objectiveChecker()
    {
        if (PlayerPrefs.GetInt("LevelSelector") == 2)//coinx2
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Double Coin Once";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 3)//coinspinner
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Coin Spinner Once";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 4)//shield
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Shield Once";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 5)
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 100 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 6)//glide
        {
            // For example, level 6 gives a maximum of 180, and the panel stays visible while the
            // slider value is below 60.
            slider.maxValue = 60 * 3;
            if (slider.value < 60 * 1)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 60s";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 7)//coin spinner
        {
            slider.maxValue = 50 * 3;
            if (slider.value < 50 * 1)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 50 Coins With Coin Spinner";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 8)//glide
        {
            slider.maxValue = 250 * 3;
            if (slider.value < 250)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide 250 Meters";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 9)//shieldx3
        {
            slider.maxValue = 300 * 3;
            if (slider.value < 300)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Shield Thrice";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 11)//glide
        {
            slider.maxValue = 200 * 3;
            if (slider.value < 200)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 200 Meters";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 12)//coinx2
        {
            slider.maxValue = 30 * 10 * 2;
            if (slider.value < 10 * 10 * 2)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Double Coin Twice";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 13)//glide
        {
            slider.maxValue = 120 * 3;
            if (slider.value < 120)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 2m";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 14)//heavens coin
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Heavens Coins Once";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 15)//shield2
        {
            slider.maxValue = 30 * 10 * 2;
            if (slider.value < 10 * 10 * 2)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Shield Twice";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 16)
        {
            slider.maxValue = 30 * 10 * 2;
            if (slider.value < 10 * 10 * 2)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 200 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 17)//coin spinner
        {
            slider.maxValue = 30 * 10;
            if (slider.value < 10 * 10)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 100 Coins With Coin Spinner";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 18)//glide
        {
            slider.maxValue = 300 * 3;
            if (slider.value < 300)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 300 Meters";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 19)//heavens coinx3
        {
            slider.maxValue = 300 * 3;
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
    }

    // Start is called before the first frame update
    void Start()
    {
        // The collider's y size is used, because segments stack vertically.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
        // A stored 1 makes PowerUpGeneration pick pool 4 instead of pool 3 on the shield levels. A
        // missing key counts as 0.
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }
    }

    // Update is called once per frame
    public void Update()
    {
        // The countdown stops once it drops below -1, so it stays just under zero and never keeps
        // shrinking.
        if (objCountDown >= -1)
        {
            objCountDown -= Time.deltaTime;
        }
        // Each time this check passes, exactly one segment is placed and the generator moves down
        // by rightPlatformWidth minus 0.05. With a height of 10 at y 100, the generator moves to
        // 90.05, so neighbouring segments overlap slightly.
        if (transform.position.y > rightGenerationPoint.position.y)
        {

            //Randomize Platform Selection
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            // Once the countdown ends, the objective panel is hidden at every step and the segment
            // index is drawn at random.
            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                newMap1PlatformPossibility = UnityEngine.Random.value;
                // With a 35% chance, one extra index can be drawn. For levels 5 and below,
                // Range(0,5) gives 0–4 and a 4 is turned into 7, so each of 0–3 and 7 has a
                // one-in-five chance.
                if (newMap1PlatformPossibility <= 0.35)
                {
                    // Levels 10 and 20 or higher match none of these branches, so
                    // newMap1PlatformSelector keeps its previous value.
                    if (PlayerPrefs.GetInt("LevelSelector") <= 5)
                    {
                        int selector = UnityEngine.Random.Range(0, 5);
                        if (selector < 4)
                        {
                            newMap1PlatformSelector = selector;
                        }
                        else
                        {
                            newMap1PlatformSelector = 7;
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 5 && PlayerPrefs.GetInt("LevelSelector") < 10)
                    {
                        int selector = UnityEngine.Random.Range(0, 6);
                        if (selector < 5)
                        {
                            newMap1PlatformSelector = selector;
                        }
                        else
                        {
                            newMap1PlatformSelector = 7;
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 10 && PlayerPrefs.GetInt("LevelSelector") < 20)
                    {
                        // Levels 11–19 can draw any index from 0 to 7, so theNewMap1Poolings needs
                        // at least eight pools.
                        newMap1PlatformSelector = UnityEngine.Random.Range(0, 8);
                    }
                }
                else
                {
                    // The other 65% of draws never produce index 7 or the level's highest index:
                    // 0–3, 0–4 or 0–6 depending on the level.
                    if (PlayerPrefs.GetInt("LevelSelector") <= 5)
                    {
                        newMap1PlatformSelector = UnityEngine.Random.Range(0, 4);
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 5 && PlayerPrefs.GetInt("LevelSelector") < 10)
                    {
                        newMap1PlatformSelector = UnityEngine.Random.Range(0, 5);
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 10 && PlayerPrefs.GetInt("LevelSelector") < 20)
                    {
                        newMap1PlatformSelector = UnityEngine.Random.Range(0, 7);
                    }

                }
            }
            else
            {
                newMap1PlatformSelector = 0;
                objectiveChecker();
            }

            // The segment is taken from the chosen pool and placed exactly at the generator.
            GameObject newNewMap1 = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newNewMap1.transform.position = transform.position;
            // A 0 turns the segment 180 degrees about y. The value stays in the field so that
            // XoinGeneration mirrors the coins the same way.
            buildingSwitchSides = UnityEngine.Random.Range(0, 2);
            if(buildingSwitchSides == 0)
            {
                newNewMap1.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newNewMap1.transform.rotation = transform.rotation;
            }
            newNewMap1.SetActive(true);
            // Levels 6, 8, 11, 13 and 18 never get power-ups.
            if (PlayerPrefs.GetInt("LevelSelector") != 6 && PlayerPrefs.GetInt("LevelSelector") != 8 && PlayerPrefs.GetInt("LevelSelector") != 11
                 && PlayerPrefs.GetInt("LevelSelector") != 13 && PlayerPrefs.GetInt("LevelSelector") != 18)
            {
                // Only segments 0–3 can carry a power-up. The chance per segment is 8% on levels
                // up to 5, 7.5% on levels 6–9 and 6.9% on levels 11–19.
                if (newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3)
                {
                    float powerUpChance = UnityEngine.Random.value;
                    if (PlayerPrefs.GetInt("LevelSelector") <= 5)
                    {
                        if (powerUpChance <= (0.08))
                        {
                            PowerUpGeneration();
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 5 && PlayerPrefs.GetInt("LevelSelector") < 10)
                    {
                        if (powerUpChance <= (0.075))
                        {
                            PowerUpGeneration();
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") > 10 && PlayerPrefs.GetInt("LevelSelector") < 20)
                    {
                        if (powerUpChance <= (0.069))
                        {
                            PowerUpGeneration();
                        }
                    }
                }
            }

            //Xoin Gen
            XoinGeneration(newMap1PlatformSelector);

        }
    }

    /// <summary>
    /// Turns a segment index into a coin pool index. The choice can depend on the previous call's
    /// xoinSelector. Indices 0 and 1 share one group, and 2 to 6 each form their own group.
    /// Entering a different group sets that group's flag, clears the others and resets xoinSelector
    /// to the group's starting value. Index 7 matches no branch, so the previous coin pool is
    /// reused and the flags stay as they are.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {
        // After the reset to 9, the pattern runs: 9 moves to 0, 9 or 10 with equal odds, and both
        // 0 and 10 go back to 9. For example, the first call draws 2 and gets 10, and the next
        // call gets 9.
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

            // previousValue only records the value before the update, which the branches below
            // compare against.
            previousValue = xoinSelector;

            if (previousValue == 0)
            {
                xoinSelector = 9;
            }
            else if (previousValue == 9)
            {
                // Group 2 follows the same pattern, except that pool 2 replaces pool 10.
                PreXoinSelector = UnityEngine.Random.Range(0, 3);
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
                PreXoinSelector = UnityEngine.Random.Range(0, 3);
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
            // For group 3, the reset value is 8 and the check below keeps it at 8, so every coin
            // group here comes from pool 8.
            if (!ranOnceThird)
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

            if (previousValue == 8)
            {
                xoinSelector = 8;
            }
        }
        else if (newMap1platSelection == 4)
        {
            // Group 4 ignores the previous value and draws pool 0, 2 or 9 with equal odds on each
            // call.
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

            PreXoinSelector = UnityEngine.Random.Range(0, 3);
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
            // Groups 5 and 6 always use pool 8.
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
        // The coin group is placed one segment height above the generator and 2 units further
        // along z, and it is rotated to match the building.
        GameObject newXoins = theXoinPoolings[xoinSelector].GetPooledXoins();
        newXoins.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);

        if (buildingSwitchSides == 0)
        {
            newXoins.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            newXoins.transform.rotation = transform.rotation;
        }
        newXoins.SetActive(true);

        // The coin prefab needs at least two children. Child 1 is the set shown while Coinx2Active
        // is true, and child 0 is the set shown otherwise.
        var child1 = newXoins.transform.GetChild(0);
        var child2 = newXoins.transform.GetChild(1);

        // Every active object tagged "Xoinny" is switched to the set for the current Coinx2Active
        // state. This makes groups already on screen follow the power-up, not only the new one.
        if (theSEMPowerUpManager.Coinx2Active == true)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach(GameObject obj in objs)
            {
                var childObj1 = obj.transform.GetChild(0);
                var childObj2 = obj.transform.GetChild(1);
                childObj2.gameObject.SetActive(true);
                childObj1.gameObject.SetActive(false);
            }
            child1.gameObject.SetActive(false);
            child2.gameObject.SetActive(true);
            // Every direct child of the visible set is made active, whatever state it was left in,
            // so a reused group appears full.
            foreach (Transform tr in child2)
            {
                tr.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                var childObj1 = obj.transform.GetChild(0);
                var childObj2 = obj.transform.GetChild(1);
                childObj2.gameObject.SetActive(false);
                childObj1.gameObject.SetActive(true);
            }
            child1.gameObject.SetActive(true);
            child2.gameObject.SetActive(false);
            foreach (Transform tr in child1)
            {
                tr.gameObject.SetActive(true);
            }
        }




    }

    /// <summary>
    /// Chooses a power-up pool by level and places the power-up at x 0, one segment height below
    /// the generator plus 0.05. Levels 2 and 12 use pool 0, level 3 uses pool 1, and levels 14 and
    /// 19 use pool 2. Levels that are not listed keep the previous PowerUpSelector.
    /// </summary>
    public void PowerUpGeneration()
    {
        if(PlayerPrefs.GetInt("LevelSelector") == 2 || PlayerPrefs.GetInt("LevelSelector") == 12)
        {
            PowerUpSelector = 0;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 3)
        {
            PowerUpSelector = 1;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 4)
        {
            // On levels 4 and 16, a bought golden shield picks pool 4, and otherwise pool 3 is
            // used.
            if(boughtGoldenShield == 1)
            {
                PowerUpSelector = 4;
            }
            else
            {
                PowerUpSelector = 3;
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 5)
        {
            PowerUpSelector = UnityEngine.Random.Range(0, 2);
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 7 || PlayerPrefs.GetInt("LevelSelector") == 17)
        {
            PowerUpSelector = UnityEngine.Random.Range(0, 2); ;
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 9)
        {
            // Level 9 picks pools 0, 1 or a shield with equal odds. The shield is pool 4 after a
            // golden-shield purchase and pool 3 otherwise.
            if(boughtGoldenShield == 1)
            {
                int selector = UnityEngine.Random.Range(0, 3);
                if(selector == 0)
                {
                    PowerUpSelector = 0;
                }
                else if (selector == 1)
                {
                    PowerUpSelector = 1;
                }
                else
                {
                    PowerUpSelector = 4;
                }
            }
            else
            {
                int selector = UnityEngine.Random.Range(0, 3);
                if (selector == 0)
                {
                    PowerUpSelector = 0;
                }
                else if (selector == 1)
                {
                    PowerUpSelector = 1;
                }
                else
                {
                    PowerUpSelector = 3;
                }
            }

        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 14 || PlayerPrefs.GetInt("LevelSelector") == 19)
        {
            PowerUpSelector = 2;
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 15)
        {
            // Level 15 with the golden shield picks pools 0, 2 and 4 with a third each.
            if(boughtGoldenShield == 1)
            {
                int selector = UnityEngine.Random.Range(0, 3);
                if (selector == 0)
                {
                    PowerUpSelector = 0;
                }
                else if (selector == 1)
                {
                    PowerUpSelector = 2;
                }
                else if (selector == 2)
                {
                    PowerUpSelector = 4;
                }
            }
            else
            {
                // Without the golden shield, two of the four draws map to pool 2, so the odds are
                // pool 0 25%, pool 2 50% and pool 3 25%.
                int selector = UnityEngine.Random.Range(0, 4);
                if (selector == 0)
                {
                    PowerUpSelector = 0;
                }
                else if (selector == 1)
                {
                    PowerUpSelector = 2;
                }
                else if (selector == 2)
                {
                    PowerUpSelector = 2;
                }
                else
                {
                    PowerUpSelector = 3;
                }
            }
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 16)
        {
            if(boughtGoldenShield == 1)
            {
                PowerUpSelector = 4;
            }
            else
            {
                PowerUpSelector = 3;
            }
        }
        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // With a height of 10 and the generator at y 90.05, the power-up lands at y 80.1 on the
        // column's centre line, x 0.
        newPowerUp.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);

    }


}
