/*
 * Generates an endless column of pooled platforms. Whenever this generator rises above the
 * generation point, it moves down by one platform height and places a platform, a coin set and
 * sometimes a power-up there. Update picks and randomly mirrors the platform, then passes the pool
 * index to XoinGeneration, which maps it to a coin pool and switches every tagged coin set between
 * its silver and gold child to match the double-coin state. PowerUpGeneration runs only for
 * platform pools 0, 2 and 3. The pool arrays need at least 12 platform, 10 coin and 5 power-up
 * entries to cover every index used.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endless9998PlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;

    /// <summary>
    /// Platform height, taken from the collider's size.y; it is used as the vertical step between
    /// platforms and as the coin offset.
    /// </summary>
    private float rightPlatformWidth;

    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int rightPlatformSelector;
    public int buildingSwitchSides; 

    public XoinPooling[] theXoinPoolings;
    public RightPooling[] theRightPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level9998PowerUpManager theLevel9998PowerUpManager;

    /// <summary>
    /// While this is positive, every new platform uses pool 3. It is counted down by frame time and
    /// is not reset here.
    /// </summary>
    public float objCountDown;
    public float newMap1PlatformPossibility;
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
    public int boughtGoldenShield;

    public GameObject[] objs;

    // Use this for initialization
    void Start()
    {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    public void Update()
    {
        objCountDown -= Time.deltaTime;
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Steps down by the height less 0.05, so neighbouring platforms overlap slightly; with
            // a height of 4 the generator moves 3.95.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            var sceneName = SceneManager.GetActiveScene().name;
            if (objCountDown <= 0)
            {
                rightPlatformPossibility = Random.value;
               // After the countdown ends, a 35% roll lets pools 10 and 11 appear, because the
               // integer Random.Range excludes its upper bound (0 to 11); otherwise only pools 0
               // to 9 are used.
               if (rightPlatformPossibility <= 0.35)
                {
                    rightPlatformSelector = Random.Range(0, 12);
                }
                else
                {
                    rightPlatformSelector = Random.Range(0, 10);
                }
            }
            else
            {
                rightPlatformSelector = 3;
            }



            GameObject newPlatformRight = theRightPoolings[rightPlatformSelector].GetPooledObject();
            newPlatformRight.transform.position = transform.position;
            // The 0 or 1 choice is kept in a field so that XoinGeneration, called below, turns the
            // coins the same way as this platform.
            buildingSwitchSides = Random.Range(0, 2);
            if (buildingSwitchSides == 0)
            {
                newPlatformRight.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                newPlatformRight.transform.rotation = transform.rotation;
            }
            newPlatformRight.SetActive(true);

            // Only pools 3, 0 and 2 can carry a power-up, with an 8% chance each time.
            if (rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
            {
                float RandomPowerUp = Random.value;
                if (RandomPowerUp <= 0.08)
                {
                    PowerUpGeneration();
                }
                
            }

            XoinGeneration(rightPlatformSelector);

        }
    }

    public void XoinGeneration(int rightPlatformSelection)
    {
        // Pools 0, 2 and 3 may use any coin pool; the other pools are mapped to a fixed coin pool
        // or to a small random set of pools.
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        else if (rightPlatformSelection == 1 || rightPlatformSelection == 4 || rightPlatformSelection == 6 || rightPlatformSelection == 8)
        {
            xoinSelector = 8;
        }
        else if (rightPlatformSelection == 5)
        {
            xoinSelector = 9;
        }
        else if (rightPlatformSelection == 7) 
        {
            // Five equally likely picks among coin pools 0, 1, 5, 7 and 9.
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
            // Seven values but six outcomes: pools 0, 2, 3, 5 and 7 each get 1 in 7, while values
            // 5 and 6 both map to pool 9, giving it 2 in 7.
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


        // Platform pools 10 and 11 match no branch above, so xoinSelector keeps its current value
        // from an earlier call or from the Inspector.
        GameObject newRightXoins = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Coins sit one platform height above the generator and 2 units further along z.
        newRightXoins.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0)
        {
            newRightXoins.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            newRightXoins.transform.rotation = transform.rotation;
        }
        newRightXoins.SetActive(true);

        // Each coin set is expected to hold its silver group as child 0 and its gold group as
        // child 1.
        var theRightSilver = newRightXoins.transform.GetChild(0);
        var theRightGold = newRightXoins.transform.GetChild(1);
        // Every active object tagged Xoinny is switched, not only the new set, so coins already
        // placed change colour when double coins start or end.
        if (theLevel9998PowerUpManager.Coinx2Active)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (var gold in objs)
            {
                var silver = gold.transform.GetChild(0);
                var newGold = gold.transform.GetChild(1);

                newGold.gameObject.SetActive(true);
                silver.gameObject.SetActive(false);
            }

            theRightSilver.gameObject.SetActive(false);
            theRightGold.gameObject.SetActive(true);
            // Reactivates each coin under the chosen group, so a set taken from the pool shows all
            // its coins even if some were turned off before.
            foreach (Transform golden in theRightGold)
            {
                golden.gameObject.SetActive(true);
            }
        }
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");

            foreach (var silver in objs)
            {
                var newSilver = silver.transform.GetChild(0);
                var gold = silver.transform.GetChild(1);

                gold.gameObject.SetActive(false);
                newSilver.gameObject.SetActive(true);
            }
            theRightSilver.gameObject.SetActive(true);
            theRightGold.gameObject.SetActive(false);
            foreach (Transform silver in theRightSilver)
            {
                silver.gameObject.SetActive(true);
            }
        }
    }

    public void PowerUpGeneration()
    {
        // A missing key counts as not bought.
        if (PlayerPrefs.HasKey("BoughtGoldenShield")) {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        } else
        {
            boughtGoldenShield = 0;
        }
        // A value of 1 shifts the range to pools 1 to 4, so pool 4 appears only after the purchase
        // and pool 0 only without it; each case has four equally likely pools.
        if (boughtGoldenShield == 1)
        {
            int RandomPowerUpSelect = Random.Range(0, 4);
            if (RandomPowerUpSelect == 0)
            {
                PowerUpSelector = 1;
            } else if (RandomPowerUpSelect == 1)
            {
                PowerUpSelector = 2;
            } else if (RandomPowerUpSelect == 2)
            {
                PowerUpSelector = 3;
            } else
            {
                PowerUpSelector = 4;
            }
        } else
        {
            PowerUpSelector = Random.Range(0, 4);
        }

        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // Power-ups are placed at x 0, one step below the generator's new position (3.95 lower for
        // a height of 4), and share its rotation.
        newPowerUp.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
