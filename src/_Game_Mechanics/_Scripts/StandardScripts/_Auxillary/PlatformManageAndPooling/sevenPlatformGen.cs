using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class sevenPlatformGen : MonoBehaviour
{
    //This script holds the platform generation system that generates 
    //the walls, the coins, and the power ups, the randomization system used
    //is different, for this level was difficult up until the completion of 
    //the objectives.

    #region Set Values
    public GameObject theRightPlatform;

    public Transform rightGenerationPoint;
    private float rightPlatformWidth;
    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public Slider slider;
    public Text Objective1Text;
    public int buildingSwitchSides;

    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level7PowerUpManager theLevel7PowerUpManager;

    public GameObject objScreen;
    public float ObjectiveBeginTime;
    public float objCountDown;
    public float newMap1PlatformPossibility;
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
    public int boughtGoldenShield;

    public GameObject[] objs;
    #endregion

    void Start()
    {
        //Variables are set
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    public void Update()
    {
        //The countdown for showing the objective screen runs down
        objCountDown -= Time.deltaTime;

        //If there is a new wall being sent to the pool, by the
        //platform generation point, a new wall will be given
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

            string generatingScene = SceneManager.GetActiveScene().name;

            //If the objective screen countdown has finished
            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                if (generatingScene == "Level 7")
                {
                    //Randomization system, the 0.35 possibility and the 0-5, 0-4 ranges,
                    //decide on what platform prefab is going to be sent to the pool.
                    //The platform that will be picked the most, other than the first platform
                    //which is the selection 0 platform, is the selection 1 platform, which does not have many
                    //variations, this is done in order for the user not to see all the different platforms
                    //but there is one selection, which can be chosen EVERY TIME a platform generation occurs
                    //because having those platforms as a possiblity makes the game more interesting, so the game
                    //wont look the same.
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
                else if (generatingScene == "Level 17")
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

            //While the countdown has not finished, the first plateform will always
            //be chosen to be sent to the pool, and the objective
            //screen is shown until the first objective has been met.
            else
            {
                newMap1PlatformSelector = 0;
                if (generatingScene == "Level 7")
                {
                    if (slider.value < 50)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Collect 50 Coins With Coin Spinner";
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else if (generatingScene == "Level 17")
                {
                    if (slider.value < 100)
                    {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Collect 100 Coins With Coin Spinner";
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

            //The platform prefab that was chosen to be sent to the pool is fetched from the platform pooling script
            //and its activity status is set to true and its position is set to the platform generation position.
            GameObject newMap1_0Placeholder = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1_0Placeholder.transform.position = transform.position;


            //Building Prefabs are rotated according to a variable which is a select according to
            //a 50-50 chance. The building is either rotated by rotating her on the y axis or not.
            buildingSwitchSides = Random.Range(0, 2);
            if (buildingSwitchSides == 0)
            {
                newMap1_0Placeholder.transform.rotation = Quaternion.Euler(transform.rotation.x,
                    transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newMap1_0Placeholder.transform.rotation = transform.rotation;
            }
            newMap1_0Placeholder.SetActive(true);

            //If the selected platform is within a range of the platforms display, a power up chance is the
            //up power up generation chance.
            if ((newMap1PlatformSelector == 0) || (newMap1PlatformSelector == 1) || (newMap1PlatformSelector == 2) || (newMap1PlatformSelector == 3))
            {
                float PowerUpPossibility = Random.value;
                if (PowerUpPossibility <= 0.065)
                {
                    PowerUpGeneration();
                }
            }

            //After a platform is generated, the selected platform is sent to the xoin generation, so that
            //the coin prefab that corresponds to that platform is chosen to be displayed.
            XoinGeneration(newMap1PlatformSelector);
        }
    }

    //When the platform prefab is chosen, the generation system is sent here, to choose the coin prefab
    //that fits that platform, based on the previously chosen coin prefab. The coins are placed above the
    //platform, turned the same way as the building, and shown as double coins while the double coin
    //power up is active.
    public void XoinGeneration(int newMap1platSelection)
    {

        if ((newMap1platSelection == 0) || (newMap1platSelection == 1))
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


        GameObject otherXoinsPlaceholder = theXoinPoolings[xoinSelector].GetPooledXoins();
        otherXoinsPlaceholder.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0)
        {
            otherXoinsPlaceholder.transform.rotation = Quaternion.Euler(transform.rotation.x,
                transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            otherXoinsPlaceholder.transform.rotation = transform.rotation;
        }
        otherXoinsPlaceholder.SetActive(true);

        Transform children = otherXoinsPlaceholder.transform.GetChild(0);
        Transform children2 = otherXoinsPlaceholder.transform.GetChild(1);

        if (theLevel7PowerUpManager.Coinx2Active)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                Transform child = obj.transform.GetChild(0);
                Transform child2 = obj.transform.GetChild(1);
                child2.gameObject.SetActive(true);
                child.gameObject.SetActive(false);
            }

            children.gameObject.SetActive(false);
            children2.gameObject.SetActive(true);
            foreach (Transform child in children2)
            {
                child.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (GameObject obj in objs)
            {
                Transform child = obj.transform.GetChild(0);
                Transform child2 = obj.transform.GetChild(1);
                child2.gameObject.SetActive(false);
                child.gameObject.SetActive(true);
            }

            children.gameObject.SetActive(true);
            children2.gameObject.SetActive(false);
            foreach (Transform child in children)
            {
                child.gameObject.SetActive(true);
            }
        }
    }


    //The Power up gen function picks which power up to generate based on whether
    //the player has purchased the golden shield or not. If the player has,
    //one of three power ups is picked at a 25-25-50 chance.
    //However this only deals with the power ups that will be generated, the activation 
    //of the power up is held in the power up manager script.
    //If there are no purchases, a normal randomization system, to hand out
    //three power ups at an equal probability will be used.
    public void PowerUpGeneration()
    {
        if(PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else{
            boughtGoldenShield = 0;
        }
        if (boughtGoldenShield == 1)
        {
            int NumHolder = Random.Range(0, 4);
            if (NumHolder == 0)
            {
                PowerUpSelector = 0;
            }
            else if (NumHolder == 1)
            {
                PowerUpSelector = 2;
            }
            else
            {
                PowerUpSelector = 3;
            }
        }
        else
        {
            PowerUpSelector = Random.Range(0, 3);
        }

        GameObject x2PowerUpPlaceholder = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        x2PowerUpPlaceholder.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        x2PowerUpPlaceholder.transform.rotation = transform.rotation;
        x2PowerUpPlaceholder.SetActive(true);
    }
}
