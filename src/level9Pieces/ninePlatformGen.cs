/*
 * Builds an endless vertical run of level pieces. Whenever the object passes rightGenerationPoint,
 * Update steps it down one piece height, takes a building from a pool, sometimes adds a power-up,
 * and then calls XoinGeneration to place a coin group on the same spot. Choices carry over between
 * calls through fields. buildingSwitchSides, set in Update, decides which way the coin group
 * faces. xoinSelector and the ranOnce flags form a small state machine that picks the next coin
 * pattern from the last one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ninePlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Read in Start from the collider's local size.y, so it holds the piece height, not a width.
    /// It sets the step between pieces and the coin and power-up offsets.
    /// </summary>
    private float rightPlatformWidth;
    public float newMap1PlatformPossibility;
    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;

    public int buildingSwitchSides;

    public NewMap1Pooling[] theNewMap1Poolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level9PowerUpManager theLevel9PowerUpManager;
    public Slider slider;

    public GameObject objScreen;
    public float ObjectiveBeginTime;
    /// <summary>
    /// Counts down every frame. While it is above zero, only building 0 is spawned and the
    /// objective screen may show.
    /// </summary>
    public float objCountDown;

    public int previousValue;
    public int previousBuildingValue;
    public bool ranOnceFirst;
    public bool ranOnceSecond;
    public bool ranOnceThird;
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
        objCountDown -= Time.deltaTime;
        
        if(transform.position.y > rightGenerationPoint.position.y)
        {
            // Moves the generator down by one piece height less 0.05, so consecutive pieces
            // overlap slightly. Everything spawned below uses this new position.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            
            if(objCountDown <= 0)
            {
                objScreen.SetActive(false);
                // After the countdown, 35% of spawns draw from 0–4 and the rest from 0–3, because
                // integer Random.Range excludes its upper bound. Building 4 therefore only comes
                // from the first branch, about 0.35 × 1/5 = 7% of spawns.
                newMap1PlatformPossibility = Random.value;
                if(newMap1PlatformPossibility <= 0.35)
                {
                    newMap1PlatformSelector = Random.Range(0,5);
                }
                else 
                    newMap1PlatformSelector = Random.Range(0,4);
            }

            else
            {
                newMap1PlatformSelector = 0;
                // The objective screen shows only while the slider is under 300.
                if (slider.value < 300)
                {
                    objScreen.SetActive(true);
                }

                else
                {
                    objScreen.SetActive(false);
                }
            }

            //Generating Buildings Every time
            GameObject newMap1Platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            newMap1Platform.transform.position = transform.position;
            // A value of 0 uses the turned rotation for the building, and later for the coin
            // group, which reads this same field. A value of 1 copies the generator's rotation;
            // each case has one chance in two.
            buildingSwitchSides = Random.Range(0,2);
            if(buildingSwitchSides == 0)
            {
                newMap1Platform.transform.rotation = Quaternion.Euler(
                transform.rotation.x,
                transform.rotation.y+180,
                transform.rotation.z
                );
            }
            
            else
                newMap1Platform.transform.rotation = transform.rotation;
            newMap1Platform.SetActive(true);

            //Power Up generating System
            if(newMap1PlatformSelector == 0 || newMap1PlatformSelector == 1 || newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3)
            {
                float PowerPossibility = Random.value;
                if(PowerPossibility <= 0.055)
                {
                    PowerUpGeneration();
                }
            }

            //Xoin Generation System Calling
            XoinGeneration(newMap1PlatformSelector);
        }
    }

    //Xoin Generation System
    public void XoinGeneration(int newMap1platSelection)
    {
        //Generate only right Xoins
        if(newMap1platSelection == 0 || newMap1platSelection == 1)
        {
            // The ranOnce flags mark which building group was served last. Entering a group clears
            // the other two flags and restarts its pattern at 9. The code below moves on from 9 at
            // once, so the first coin group in a new run of buildings 0/1 is already a random
            // draw.
            if(ranOnceFirst == false)
            {
                ranOnceFirst = true;
                ranOnceThird = false;
                ranOnceSecond = false;
                xoinSelector = 9;
            }
            previousValue = xoinSelector;
            // Patterns 0 and 10 return to 9, and 9 goes to 0, 9 or 10 with one third each. For
            // example, 9 with a draw of 2 gives 10, and the next call turns 10 back into 9.
            if(previousValue == 0)
            {
                xoinSelector = 9;
            }

            else if(previousValue == 9)
            {
                PreXoinSelector = Random.Range(0,3);
                    if(PreXoinSelector == 0)
                    {
                        xoinSelector = 0;
                    }
                    else if(PreXoinSelector == 1)
                    {
                        xoinSelector = 9;
                    }
                    else
                        xoinSelector = 10;
            }

            else if(previousValue == 10)
            {
                xoinSelector = 9;
            }
        }

        //Generate Right & Left Xoins
        else if(newMap1platSelection == 2)
        {
            // Same scheme as above, with pattern 2 taking the place of 10.
            if(ranOnceSecond == false)
            {
                ranOnceSecond = true;
                ranOnceThird = false;
                ranOnceFirst = false;
                xoinSelector = 9;
            }
            previousValue = xoinSelector;
            if(previousValue == 0)
            {
                xoinSelector = 9;
            }

            else if(previousValue == 9)
            {
                PreXoinSelector = Random.Range(0,3);
                    if(PreXoinSelector == 0)
                    {
                        xoinSelector = 0;
                    }
                    else if(PreXoinSelector == 1)
                    {
                        xoinSelector = 9;
                    }
                    else
                        xoinSelector = 2;
            }

            else if(previousValue == 2)
            {
                xoinSelector = 9;
            }
        }

        //Generate Right big Xoins
        else if(newMap1platSelection == 3)
        {
            // Building 3 always uses pattern 8.
            if(ranOnceThird == false)
            {
                ranOnceThird = true;
                ranOnceFirst = false;
                ranOnceSecond = false;
                xoinSelector = 8;
            }
            previousValue = xoinSelector;
            if(previousValue == 8)
            {
                xoinSelector = 8;
            }
        }

        //Now Xoin Generating system has multiple options to choose from which is above(The Decider System)
        GameObject xoinNow = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Building 4 matches no branch above, so the pool index is whatever the last call left.
        // The group sits one piece height above the generator and 2 units further along z.
        xoinNow.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if(buildingSwitchSides == 0)
        {
            xoinNow.transform.rotation = Quaternion.Euler(
                transform.rotation.x,
                transform.rotation.y+180,
                transform.rotation.z
                );
        }
            
        else
            xoinNow.transform.rotation = transform.rotation;
        xoinNow.SetActive(true);

        // Each coin group needs at least two children: child 0 is the silver set and child 1 the
        // golden set. Fewer children make GetChild throw.
        Transform LeftXoin = xoinNow.transform.GetChild(0);
        Transform GoldenXoin = xoinNow.transform.GetChild(1);

        //Turn on/Off Golden/Silver Xoins
        if (theLevel9PowerUpManager.Coinx2Active) //From Silver to Golden
        {
            // While double coins are active, every object tagged "Xoinny" is switched to its
            // golden child on each call, so groups already in the scene change too. All of the new
            // group's golden coins are re-enabled.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject theObjects in objs)
            {
                Transform SLeftXoin = theObjects.transform.GetChild(0);
                Transform SGoldenXoin = theObjects.transform.GetChild(1);
                SGoldenXoin.gameObject.SetActive(true);
                SLeftXoin.gameObject.SetActive(false);
            }
            LeftXoin.gameObject.SetActive(false);
            GoldenXoin.gameObject.SetActive(true);
            foreach (Transform childX in GoldenXoin)
            {
                childX.gameObject.SetActive(true);
            }
        }

        else //From Golden to Silver Xoins
        {
            // Mirrors the branch above, putting every tagged group back to silver once the power
            // is off.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject theObjects in objs)
            {
                Transform SLeftXoin = theObjects.transform.GetChild(0);
                Transform SGoldenXoin = theObjects.transform.GetChild(1);
                SGoldenXoin.gameObject.SetActive(false);
                SLeftXoin.gameObject.SetActive(true);
            }
            LeftXoin.gameObject.SetActive(true);
            GoldenXoin.gameObject.SetActive(false);
            foreach (Transform childX in LeftXoin)
            {
                childX.gameObject.SetActive(true); 
            }
        }
    }

    public void PowerUpGeneration()
    {
        // A missing key counts as not bought.
        if(PlayerPrefs.HasKey("BoughtGoldenShield"))
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        else
            boughtGoldenShield = 0;

        if(boughtGoldenShield == 1)
        {
            // With the golden shield bought, a draw of 0 gives index 0 (1/4), 1 gives index 2
            // (1/4), and 2 or 3 give index 3 (1/2). Without it, indexes 0–2 each get one third.
            // Index 1 therefore appears only without the purchase, and index 3 only with it.
            int GoldenShieldPossibility = Random.Range(0,4);
            if(GoldenShieldPossibility == 0)
                PowerUpSelector = 0;
            else if(GoldenShieldPossibility == 1)
                PowerUpSelector = 2;
            else
                PowerUpSelector = 3;
        }

        else
            PowerUpSelector = Random.Range(0, 3);
        
        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // Placed at x 0, one piece height less 0.05 below the generator, which Update has already
        // stepped down before calling here.
        newPowerUp.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
