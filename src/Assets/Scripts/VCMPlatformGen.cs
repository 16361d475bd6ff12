/*
 * Spawns a column of building platforms, coin groups and occasional power-ups from pooled arrays,
 * chosen by the level number saved in PlayerPrefs under "LevelSelector". Whenever Update finds the
 * generator above rightGenerationPoint, it steps the generator down one platform height and picks
 * a platform index. It then activates that platform, may call PowerUpGeneration, and always calls
 * XoinGeneration with the same index. buildingSwitchSides is drawn once per platform and read
 * again by XoinGeneration, so the coins face the same way as their building. While objCountDown is
 * above zero, only platform 3 is spawned and objectiveChecker drives the objective panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class VCMPlatformGen : MonoBehaviour {

    public GameObject theRightPlatform;

    public Transform rightGenerationPoint;

    /// <summary>
    /// This holds the height (size.y) of the reference platform's BoxCollider2D, read in Start. It
    /// sets the step between platforms and the coin and power-up offsets.
    /// </summary>
    private float rightPlatformWidth;

    /// <summary>
    /// Index into theRightPoolings for the platform being spawned. XoinGeneration also receives it
    /// to choose a matching coin layout.
    /// </summary>
    public int rightPlatformSelector;
    public int PowerUpSelector;
    /// <summary>
    /// Index into theXoinPoolings. Selections 10 and 11 have no branch in XoinGeneration, so for
    /// them the value left from the previous platform is used again.
    /// </summary>
    public int xoinSelector;
    public int PreXoinSelector;
    /// <summary>
    /// Either 0 or 1, drawn per platform. A value of 0 turns both the platform and its coins by an
    /// extra 180 degrees on y.
    /// </summary>
    public int buildingSwitchSides;

    public Slider slider;
    public Text Objective1Text;

    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings; 

    public VCMPowerUpManager theVCMPowerUpManager;


    // Objective variables
    public GameObject objScreen;
    public float ObjectiveBeginTime;
    /// <summary>
    /// Seconds left before random platforms begin. Update counts it down only while it is at least
    /// -1, so it settles just below -1.
    /// </summary>
    public float objCountDown;

    /// <summary>
    /// A uniform draw in [0, 1]. A value at or below 0.35 (about 35% of platforms) takes the wider
    /// pick, which can include platform indices 10 and 11.
    /// </summary>
    public float rightPlatformPossibility;

    public int previousValue;
    public int previousBuildingValue;

    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool ranOnceFourth;
    public bool ranOnceFifth;
    public bool ranOnceSixth;
    public bool buildingRanOnce;
    public bool Testy;
    /// <summary>
    /// A value of 1 swaps the shield power-up index 3 for index 4 in PowerUpGeneration. Start sets
    /// it to 0 when no purchase is saved.
    /// </summary>
    public int boughtGoldenShield;

    public GameObject[] objs;
    public VCMPlayerController theVCMPlayer;

    /// <summary>
    /// For each listed level, the slider maximum is three times the objective target. The panel
    /// stays visible while the slider is below one third of that maximum. For example, level 21
    /// sets a maximum of 450 and shows "Glide 150 Meters" until the value reaches 150. Levels
    /// without a branch, such as 30, change nothing here.
    /// </summary>
    public void objectiveChecker()
    {
        if(PlayerPrefs.GetInt("LevelSelector") == 21)
        {
            slider.maxValue = 450;

            if(slider.value < 150)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide 150 Meters";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 22)
        {
            slider.maxValue = 600;

            if (slider.value < 200)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 200 Coins With Double Coin";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 23)
        {
            slider.maxValue = 300;

            if (slider.value < 100)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 100 Coins With Shield";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 24)
        {
            slider.maxValue = 540;

            if (slider.value < 180)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 3m";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 25)
        {
            slider.maxValue = 1200;

            if (slider.value < 400)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 400 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 26)
        {
            slider.maxValue = 1800;

            if (slider.value < 600)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 600 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 27)
        {
            slider.maxValue = 180;

            if (slider.value < 60)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Don't Use Power Up For 1m";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 28)
        {
            slider.maxValue = 900;

            if (slider.value < 300)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Coin Spinner Thrice";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 29)
        {
            slider.maxValue = 1200;

            if (slider.value < 400)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Use Coin Spinner 4 Times";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 31)
        {
            slider.maxValue = 900;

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
        else if (PlayerPrefs.GetInt("LevelSelector") == 32)
        {
            slider.maxValue = 600;

            if (slider.value < 200)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 200 Coins With Heavens Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 33)
        {
            slider.maxValue = 450;

            if (slider.value < 150)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 150 Coins With Shield";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 34)
        {
            slider.maxValue = 600;

            if (slider.value < 200)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide For 3m 20s";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 35)
        {
            slider.maxValue = 900;

            if (slider.value < 300)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 300 Coins With Double Coin";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 36)
        {
            slider.maxValue = 270;

            if (slider.value < 90)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Don't Use Power Up For 1m 30s";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 37)
        {
            slider.maxValue = 1200;

            if (slider.value < 400)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Glide 400 Meters";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 38)
        {
            slider.maxValue = 2400;

            if (slider.value < 800)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 800 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt("LevelSelector") == 39)
        {
            slider.maxValue = 3000;

            if (slider.value < 1000)
            {
                objScreen.SetActive(true);
                Objective1Text.text = "Collect 1000 Coins";
            }
            else
            {
                objScreen.SetActive(false);
            }
        }
    }



	// Use this for initialization
	void Start () {
        // This must run before the first Update step, because a zero height would keep the
        // generator from moving below the generation point.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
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
	public void Update () {
        // The -1 floor stops the countdown from drifting further negative once the objective phase
        // is over.
        if (objCountDown >= -1)
        {
            objCountDown = objCountDown - Time.deltaTime;
        }
        
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // The generator moves down by the platform height less 0.05, so neighbouring platforms
            // overlap slightly. With a height of 4 it moves 3.95. This happens at most once per
            // frame, since the check is an if and not a loop.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

            

            if (objCountDown <= 0)
            {
                // The objective panel is hidden on every spawn after the countdown, whatever
                // objectiveChecker last decided.
                objScreen.SetActive(false);
                

                rightPlatformPossibility = Random.value;

                if (rightPlatformPossibility <= 0.35)
                {
                    if(PlayerPrefs.GetInt("LevelSelector") <= 25 && PlayerPrefs.GetInt("LevelSelector") >= 21)
                    {
                        // Random.Range with ints excludes its upper bound, so this draws 0 to 6.
                        // Values 0 to 4 pick those platforms directly, and 5 and 6 map to 10 and
                        // 11, each with a 1-in-7 chance.
                        int NumberToWin = Random.Range(0, 7);

                        if (NumberToWin <= 4)
                        {
                            rightPlatformSelector = NumberToWin;
                        }
                        else if(NumberToWin == 5)
                        {
                            rightPlatformSelector = 10;
                        }
                        else
                        {
                            rightPlatformSelector = 11;
                        }
                    }
                    else if(PlayerPrefs.GetInt("LevelSelector") <= 29 && PlayerPrefs.GetInt("LevelSelector") >= 26)
                    {
                        // This draws 0 to 8. Values 0 to 6 map directly, while 7 becomes 10 and 8
                        // becomes 11.
                        int NumberToWin = Random.Range(0, 9);

                        if (NumberToWin <= 6)
                        {
                            rightPlatformSelector = NumberToWin;
                        }
                        else if (NumberToWin == 7)
                        {
                            rightPlatformSelector = 10;
                        }
                        else
                        {
                            rightPlatformSelector = 11;
                        }
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") <= 39 && PlayerPrefs.GetInt("LevelSelector") >= 31)
                    {
                        // Levels 31 to 39 can pick any of the twelve indices 0 to 11 in this
                        // branch.
                        rightPlatformSelector = Random.Range(0, 12);
                    }
                }
                else
                {
                    // On the common path the platform range grows with the level band: 0 to 4,
                    // then 0 to 6, then 0 to 9. When the level falls outside 21 to 39, neither
                    // path assigns anything and the previous selector is kept.
                    if (PlayerPrefs.GetInt("LevelSelector") <= 25 && PlayerPrefs.GetInt("LevelSelector") >= 21)
                    {
                        rightPlatformSelector = Random.Range(0, 5);
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") <= 29 && PlayerPrefs.GetInt("LevelSelector") >= 26)
                    {
                        rightPlatformSelector = Random.Range(0, 7);
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") <= 39 && PlayerPrefs.GetInt("LevelSelector") >= 31)
                    {
                        rightPlatformSelector = Random.Range(0, 10);
                    }
                }
            }
            else
            {
                // During the objective countdown the generator always spawns platform 3 and
                // refreshes the objective panel each time.
                rightPlatformSelector = 3;
                objectiveChecker();
            }

            
                // GetPooledObject is expected to return an object here, because it is used at once
                // without a null check.
                GameObject newRPlatform = theRightPoolings[rightPlatformSelector].GetPooledObject();
            
                newRPlatform.transform.position = transform.position;
                buildingSwitchSides = Random.Range(0, 2);
                if (buildingSwitchSides == 0)
                {
                    // The extra 180 degrees is added to the y value passed into the Euler
                    // rotation. The else branch copies the generator's rotation unchanged.
                    newRPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
                }
                else
                {
                    newRPlatform.transform.rotation = transform.rotation;
                }
                
                
                newRPlatform.SetActive(true);

            // Levels 21, 24, 31, 34 and 37 never spawn power-ups.
            if(PlayerPrefs.GetInt("LevelSelector") != 21 && PlayerPrefs.GetInt("LevelSelector") != 24 && PlayerPrefs.GetInt("LevelSelector") != 37 && PlayerPrefs.GetInt("LevelSelector") != 34 && PlayerPrefs.GetInt("LevelSelector") != 31)
            {
                // Power-ups appear only on platforms 0, 2 and 3. The chance per platform falls
                // from 7.5% to 6.7% to 6% across the three level bands.
                if (rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
                {
                    float theSelectorToSpawnPUValue = Random.value;

                    if(PlayerPrefs.GetInt("LevelSelector") <= 25 && PlayerPrefs.GetInt("LevelSelector") >= 21 && theSelectorToSpawnPUValue <= 0.075)
                    {
                        PowerUpGeneration();
                    }
                    else if(PlayerPrefs.GetInt("LevelSelector") <= 29 && PlayerPrefs.GetInt("LevelSelector") >= 26 && theSelectorToSpawnPUValue <= 0.067)
                    {
                        PowerUpGeneration();
                    }
                    else if (PlayerPrefs.GetInt("LevelSelector") <= 39 && PlayerPrefs.GetInt("LevelSelector") >= 31 && theSelectorToSpawnPUValue <= 0.06)
                    {
                        PowerUpGeneration();
                    }
                }

            }
            

            // This call follows the power-up step on every spawn and uses the selector just
            // chosen, including the forced 3 during the countdown.
            XoinGeneration(rightPlatformSelector);
        }
    }

    /// <summary>
    /// Maps the platform index to a coin pool. Platforms 0, 2 and 3 may use any pool, and 1, 4, 6
    /// and 8 use pool 8. Platform 5 uses pool 9, while 7 and 9 draw from fixed lists.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection)
    {

        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        else if (rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4)
        {
            xoinSelector = 8;
        }
        else if (rightPlatformSelection == 7)
        {
            // This draws 0 to 4, so pools 0, 1, 5, 7 and 9 each have a 1-in-5 chance.
            PreXoinSelector = Random.Range(0, 5);
            if (PreXoinSelector == 0)
            {
                xoinSelector = 0;
            }
            else if (PreXoinSelector == 1)
            {
                xoinSelector = 1;
            }
            else if (PreXoinSelector == 2)
            {
                xoinSelector = 5;
            }
            else if (PreXoinSelector == 3)
            {
                xoinSelector = 7;
            }
            else
            {
                xoinSelector = 9;
            }
        }
        else if (rightPlatformSelection == 9)
        {
            // This draws 0 to 6, and values 5 and 6 both lead to pool 9. Pool 9 therefore has a
            // 2-in-7 chance, and 0, 2, 3, 5 and 7 have 1-in-7 each.
            PreXoinSelector = Random.Range(0, 7);
            if (PreXoinSelector == 0)
            {
                xoinSelector = 0;
            }
            else if (PreXoinSelector == 1)
            {
                xoinSelector = 2;
            }
            else if (PreXoinSelector == 2)
            {
                xoinSelector = 3;
            }
            else if (PreXoinSelector == 3)
            {
                xoinSelector = 5;
            }
            else if (PreXoinSelector == 4)
            {
                xoinSelector = 7;
            }
            else
            {
                xoinSelector = 9;
            }
        }
        else if(rightPlatformSelection == 5)
        {
            xoinSelector = 9;
        }

        GameObject newXoin = theXoinPoolings[xoinSelector].GetPooledXoins();

        // Update has already moved the generator, so adding one height places the coins at the
        // generator's previous y plus 0.05. They sit 2 units further along z than the platform.
        newXoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);

        // This reuses the side drawn for the platform in Update, so a direct call to this method
        // takes whatever side the last platform used.
        if (buildingSwitchSides == 0)
        {
            newXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
        }
        else
        {
            newXoin.transform.rotation = transform.rotation;
        }

        newXoin.SetActive(true);

        // Each coin group needs at least two children: child 0 holds the normal coins and child 1
        // the double coins.
        Transform theNormalXoins = newXoin.transform.GetChild(0);
        Transform theDoubleXoins = newXoin.transform.GetChild(1);


        // While double coins are active, every object tagged "Xoinny" in the scene is switched to
        // its double child. Otherwise every one is switched back to its normal child. Each tagged
        // object must also have these two children.
        if (theVCMPowerUpManager.Coinx2Active)
        {

            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                Transform aNormalXoin = obj.transform.GetChild(0);
                Transform aDoubleXoin = obj.transform.GetChild(1);

                aDoubleXoin.gameObject.SetActive(true);
                aNormalXoin.gameObject.SetActive(false);
            }

            theNormalXoins.gameObject.SetActive(false);
            theDoubleXoins.gameObject.SetActive(true);
            // This turns every child coin of the chosen group back on, not only the group itself.
            foreach(Transform doubleCoins in theDoubleXoins)
            {
                doubleCoins.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                Transform aNormalXoin = obj.transform.GetChild(0);
                Transform aDoubleXoin = obj.transform.GetChild(1);

                aDoubleXoin.gameObject.SetActive(false);
                aNormalXoin.gameObject.SetActive(true);
            }

            theNormalXoins.gameObject.SetActive(true);
            theDoubleXoins.gameObject.SetActive(false);
            foreach (Transform normalCoins in theNormalXoins)
            {
                normalCoins.gameObject.SetActive(true);
            }
        }

    }


    /// <summary>
    /// Chooses a power-up pool from the level number. Among the levels that reach this call from
    /// Update, each matches one branch. On levels 27, 28, 29 and 36, indices 0, 1 and the shield
    /// index each get a one-in-three chance.
    /// </summary>
    public void PowerUpGeneration()
    {
        if (PlayerPrefs.GetInt("LevelSelector") == 22 || PlayerPrefs.GetInt("LevelSelector") == 35)
        {
            PowerUpSelector = 0;
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 38 || PlayerPrefs.GetInt("LevelSelector") == 39)
        {
            PowerUpSelector = 1;
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 23 || PlayerPrefs.GetInt("LevelSelector") == 33)
        {
            if (boughtGoldenShield == 1)
            {
                PowerUpSelector = 4;
            }
            else
            {
                PowerUpSelector = 3;
            }
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 25 || PlayerPrefs.GetInt("LevelSelector") == 26 || PlayerPrefs.GetInt("LevelSelector") == 32)
        {
            PowerUpSelector = 2;
        }
        else if(PlayerPrefs.GetInt("LevelSelector") == 27 || PlayerPrefs.GetInt("LevelSelector") == 28 || PlayerPrefs.GetInt("LevelSelector") == 29 || PlayerPrefs.GetInt("LevelSelector") == 36)
        {
            
            if(boughtGoldenShield == 1)
            {
                int PUrandomNumber = Random.Range(0, 3);

                if(PUrandomNumber == 0)
                {
                    PowerUpSelector = 0;
                }
                else if(PUrandomNumber == 1)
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
                int PUrandomNumber = Random.Range(0, 3);

                if (PUrandomNumber == 0)
                {
                    PowerUpSelector = 0;
                }
                else if (PUrandomNumber == 1)
                {
                    PowerUpSelector = 1;
                }
                else
                {
                    PowerUpSelector = 3;
                }
            }
        }
        
        // Any level without a branch keeps the previous PowerUpSelector value.
        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();

        // The power-up spawns at x = 0, one more platform step below the generator, using the same
        // 0.05 overlap as the platform step.
        newPowerUp.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }

}
