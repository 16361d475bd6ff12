/*
 * Spawns the scrolling level from object pools whenever this generator rises past its generation
 * point, stepping it back down one platform height each time. Each step picks a platform pool
 * index, places and randomly flips it, sometimes adds a power-up, then picks a coin pattern that
 * suits that platform. The flip choice is stored in buildingSwitchSides so the coin pattern gets
 * the same facing as its platform. objCountDown forces platform 3 until it runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endless9996PlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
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
    public Level9996PowerUpManager theLevel9996PowerUpManager;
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

    // Start is called before the first frame update
    void Start()
    {
        // The collider's vertical size is the step distance for each spawn and the height at which
        // coins sit above a platform.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        // Counts down every frame, whether or not a platform spawns.
        objCountDown = objCountDown - Time.deltaTime;

        if (transform.position.y > rightGenerationPoint.position.y)//moving on y axis
        {
            // Moves down by the platform height less 0.05, so each platform overlaps the one
            // before by 0.05; with height 4 the step is 3.95.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

            string MainScene = SceneManager.GetActiveScene().name;

                // Until objCountDown reaches zero every platform is pool 3; afterwards pools 10
                // and 11 can only come from the 35% branch.
                if (objCountDown <= 0f)
                {
                    rightPlatformPossibility = Random.value;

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

                GameObject spawnRightPlatObj = this.theRightPoolings[rightPlatformSelector].GetPooledObject();

                spawnRightPlatObj.transform.position = this.transform.position;

                //makes the platform to left or right randomly
                buildingSwitchSides = UnityEngine.Random.Range(0, 2);

                if (buildingSwitchSides == 0)
                {
                    spawnRightPlatObj.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
                }
                else
                {
                    spawnRightPlatObj.transform.rotation = this.transform.rotation;
                }

                spawnRightPlatObj.SetActive(true);

            //makes the power ups generated randomly based on the percentage

            if (rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
            {
                float powerUpPossibility = Random.value;

                //if possibilties less than equal to 8%, generates
                if (powerUpPossibility <= 0.08)
                {
                    PowerUpGeneration();
                }
            }

            // Runs for every spawned platform, so each platform gets a coin pattern.
            XoinGeneration(rightPlatformSelector);

        }

    }

    /// <summary>
    /// Maps a platform index to a coin pool index, then places that pool's object one platform
    /// height above and 2 units nearer on z. For index 7 the pool is one of 0, 1, 5, 7 or 9 at 1 in
    /// 5 each. For index 9, PreXoinSelector values 5 and 6 both fall to the last branch, so pool 9
    /// comes up 3 times in 7 and the others once in 7 each. Indexes 10 and 11 match no branch, so
    /// the previous xoinSelector value is reused.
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
        else if (rightPlatformSelection == 5)
        {
            xoinSelector = 9;
        }




        //generate coins
        GameObject spawnXoin = this.theXoinPoolings[xoinSelector].GetPooledXoins();

        spawnXoin.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + rightPlatformWidth, this.transform.position.z + 2);
        
        // Uses the facing chosen for the platform just spawned.
        if (buildingSwitchSides == 0)
        {
            spawnXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            spawnXoin.transform.rotation = this.transform.rotation;
        }

        spawnXoin.SetActive(true);
        // Each coin group expects its 1x coins as child 0 and its 2x coins as child 1.
        Transform regular = spawnXoin.transform.GetChild(0);
        Transform x2 = spawnXoin.transform.GetChild(1);

        //if the player has the 2x coins it will generate 2x coins for that level
        if (theLevel9996PowerUpManager.Coinx2Active == true)
        {

            // Every active object tagged "Xoinny" is switched to its 2x child, so coins already on
            // screen change when the power-up starts.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject ob in objs)
            {
                Transform regular1 = ob.transform.GetChild(0);
                Transform x22 = ob.transform.GetChild(1);
                
                    x22.gameObject.SetActive(true);
                    regular1.gameObject.SetActive(false);
                
                
            }
            regular.gameObject.SetActive(false);
            x2.gameObject.SetActive(true);
        
            // Turns every child of the 2x group back on, so any child switched off earlier shows
            // again when the pooled group is reused.
            foreach (Transform childredn2 in x2)
            {
                childredn2.gameObject.SetActive(true);
            }
        }
        //else regular 1x coins
        else
        {
            // The reverse pass switches every tagged group back to 1x once the power-up ends.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject ob in objs)
            {
                Transform regular1 = ob.transform.GetChild(0);
                Transform x22 = ob.transform.GetChild(1);
                x22.gameObject.SetActive(false);
                regular1.gameObject.SetActive(true);
                

            }
            regular.gameObject.SetActive(true);
      

            foreach (Transform childredn1 in regular)
            {

                
                childredn1.gameObject.SetActive(true);
                
            }
            x2.gameObject.SetActive(false);
            
        }
    }

    /// <summary>
    /// Picks a power-up pool and places it at x 0, one step below the generator, the same height
    /// the next platform will take.
    /// </summary>
    public void PowerUpGeneration()
    {
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            // A missing key is treated as 0, so the golden shield pool stays excluded.
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0; 
        }

        // With the golden shield bought the pick is pools 1 to 4; without it, pools 0 to 3. Pool 4
        // appears only after buying, and pool 0 only before.
        if (boughtGoldenShield == 1)
        {
            int PowerUpProb = Random.Range(0, 4);

            //25% possibility to generate Normal Shield powerup
            if (PowerUpProb == 0)
            {
                PowerUpSelector = 1;
            }
            //25% possibility to generate Coins power up
            else if (PowerUpProb == 1)
            {
                PowerUpSelector = 2;
            }
            //25% possibillity to generate Magnet POwer Up
            else if (PowerUpProb == 2)
            {
                PowerUpSelector = 3;
            }
            //25% possibillity to generate Golden Shield POwer Up
            else
            {
                PowerUpSelector = 4;
            }
        }
        else
        {
            PowerUpSelector = Random.Range(0, 4);
        }


        GameObject spawnPowerUp = this.thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();

        spawnPowerUp.transform.position = new Vector3(0f, this.transform.position.y - rightPlatformWidth + 0.05f, this.transform.position.z);

        spawnPowerUp.transform.rotation = this.transform.rotation;

        spawnPowerUp.SetActive(true);


    }
}
