/*
 * Spawns a downward run of pooled platforms, coin strings and power-ups, one row each time the
 * generator passes rightGenerationPoint, and switches to a boss phase once bossAppearTiming
 * reaches zero. Update picks each row's platform type and calls XoinGeneration and
 * PowerUpGeneration, which share its position, rightPlatformWidth and buildingSwitchSides.
 * XoinGeneration also switches all tagged coin strings to match the double-coin power-up.
 */
using UnityEngine;
using UnityEngine.UI;

public class twentyPlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    private float rightPlatformWidth;
    public int newMap1PlatformSelector;
    public int PowerUpSelector;

    public int xoinSelector;
    public int PreXoinSelector;
    public int PreXoinSelector1;
    public int buildingSwitchSides;
    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level20PowerUpManager theLevel20PowerUpManager;
    public Level20LevelManager theLevel20LevelManager;

    public Slider slider;
    public GameObject ProgressBar;
    public GameObject BossHealthBar;
    public GameObject objScreen;
    public float ObjectiveBeginTime;
    public float objCountDown;
    public int previousValue;
    public int previousBuildingValue;
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
    public bool buildingRanOnce;
    public bool Testy;
    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode;
    public bool BossV2mode;
    public int powerUpSelector;
    public int boughtGoldenShield;
    public GameObject[] objs;

    // Use this for initialization
    void Start()
    {
        // Despite its name, the collider's height (size.y) is stored; it is the vertical step used
        // between spawned platforms, coins and power-ups.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        // objCountDown runs down to just below zero and then stops; while it is still positive the
        // objective screen is shown and plain platforms are forced.
        if (objCountDown >= 0)
        {
            objCountDown -= Time.deltaTime;
        }

        // The boss countdown pauses while the player is dying.
        if (!theLevel20LevelManager.deathing)
        {
            bossAppearTiming -= Time.deltaTime;
        }

        // Each time the generator rises above the generation point, one row is spawned and the
        // generator moves down by the height minus 0.05; for a height of 10 it drops 9.95, so rows
        // overlap slightly.
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            // Integer Range excludes its maximum, so this is 0 or 1, choosing the orientation of
            // the platform and its coins.
            buildingSwitchSides = UnityEngine.Random.Range(0, 2);


            if (bossAppearTiming > 0) {

                
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(false);
                if (objCountDown <= 0)
                {
                    objScreen.SetActive(false);
                    // Platform type is 0 to 3; only type 0 can get a power-up, with a 55% chance,
                    // so roughly 0.25 × 0.55 ≈ 14% of rows get one.
                    newMap1PlatformSelector = UnityEngine.Random.Range(0, 4);
                    if (newMap1PlatformSelector == 0)
                    {
                        float powerUpRandomizer = UnityEngine.Random.value;
                        if (powerUpRandomizer <= 0.55)
                        {
                            PowerUpGeneration();
                        }
                    }
                   
                }

                else
                {
                    objScreen.SetActive(true);
                    newMap1PlatformSelector = 0;
                }
                
                XoinGeneration(newMap1PlatformSelector);
            }

            



            else if (bossAppearTiming <= 0)
            {
                // In the boss phase every row uses platform type 0 and gets a power-up 67% of the
                // time.
                newMap1PlatformSelector = 0;
                float powerUpRandomizer0 = UnityEngine.Random.value;
                if (powerUpRandomizer0 <= 0.67)
                {
                    PowerUpGeneration();
                }

                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(true);
                BossV1.SetActive(true);

                
                // Boss-phase coins appear only while the collected coin count is zero or below.
                if (theLevel20LevelManager.coinCount <= 0)
                {
                    XoinGeneration(newMap1PlatformSelector);
                }
            }

            // The selector doubles as the index into theNewMap1Poolings, so that array needs at
            // least four entries.
            GameObject newMap1Platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1Platform.transform.position = transform.position;
            if (buildingSwitchSides == 0)
            {
                newMap1Platform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
            }
            else
            {
                newMap1Platform.transform.rotation = transform.rotation;
            }
            newMap1Platform.SetActive(true);



            



        }
    }


    public void XoinGeneration(int newMap1platSelection){

        // Platform type 3 gets coin pool 8 and every other type pool 9, so theXoinPoolings needs
        // at least ten entries.
        if (newMap1platSelection == 3)
        {
            xoinSelector = 8;
        }
        else
        {
            xoinSelector = 9;
        }

       GameObject newXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
       newXoin.transform.position = new Vector3(transform.position.x, transform.position.y+rightPlatformWidth, transform.position.z +2f) ;
        if (buildingSwitchSides == 0)
        {
            newXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180f, transform.rotation.z);
        }
        else
        {
            newXoin.transform.rotation = transform.rotation;
        }
       newXoin.SetActive(true);

        // Each coin object needs at least two children: child 0 is the string shown normally and
        // child 1 the string shown while Coinx2Active is set.
        Transform theString1 = newXoin.transform.GetChild(0);
        Transform theString2 = newXoin.transform.GetChild(1);

        if (theLevel20PowerUpManager.Coinx2Active)
        {

       
        // Every active object tagged Xoinny is switched to its second string, so coins already on
        // screen follow the power-up too.
        objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj1 in objs)
            {
                Transform SolidString1 = obj1.transform.GetChild(0);
                Transform SolidString2 = obj1.transform.GetChild(1);
                SolidString2.gameObject.SetActive(true);
                SolidString1.gameObject.SetActive(false);
            }

        theString1.gameObject.SetActive(false);
        theString2.gameObject.SetActive(true);




            // Every coin under the shown string is re-enabled, so a reused pooled object shows its
            // full set.
            foreach (Transform coin in theString2)
            {
                coin.gameObject.SetActive(true);
            }

            }

        else if (!(theLevel20PowerUpManager.Coinx2Active))
        {

        objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj2 in objs)
            {
                Transform SolidString1 = obj2.transform.GetChild(0);
                Transform SolidString2 = obj2.transform.GetChild(1);
                SolidString2.gameObject.SetActive(false);
                SolidString1.gameObject.SetActive(true);
            }

        theString1.gameObject.SetActive(true);
        theString2.gameObject.SetActive(false);

            foreach (Transform coin in theString1)
            {
                coin.gameObject.SetActive(true);
            }


         }

    }

        public void PowerUpGeneration()
        {


        // A missing BoughtGoldenShield key counts as not bought; only the value 1 unlocks pool 5.
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
         {
            boughtGoldenShield = 0;
        } 



        if (boughtGoldenShield == 1) {
            if (bossAppearTiming > 0)
            {
                // Before the boss, a bought golden shield makes pools 0 and 5 equally likely;
                // without it, pools 0 and 1.
                int randomisePower = UnityEngine.Random.Range(0, 2);
                if (randomisePower == 0)
                {
                    powerUpSelector = 0;
                }
                else
                {
                    powerUpSelector = 5;
                }
            }

            else if (bossAppearTiming <= 0)
            {
                // In the boss phase pools 2 and 3 are used whether or not the shield was bought.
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



        GameObject newPowerUp = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        // Power-ups are centered at x = 0 and placed just under one platform height below the
        // generator.
        newPowerUp.transform.position = new Vector3(0, transform.position.y-rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
