/*
 * Spawns the level's pooled platform segments each time this generator is above
 * rightGenerationPoint on y. After each spawn it steps down by one platform height and picks one
 * of four segment pools, and it may add coin groups and power-ups. objCountDown keeps an objective
 * screen up and forces segment 0 while it runs. Once bossAppearTiming reaches zero, the boss phase
 * starts and shows the boss and its health bar. Power-up choice also depends on a purchase flag
 * stored in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class tenPlatformGen : MonoBehaviour {
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Set in Start from the y size of the platform's BoxCollider2D and used as the spacing for
    /// segments, coin groups and power-ups.
    /// </summary>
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
    public Level10PowerUpManager theLevel10PowerUpManager;
    public Level10LevelManager theLevel10LevelManager;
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
    public bool Testy = false;
    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode;
    public bool BossV2mode;
    public int powerUpSelector;
    public GameObject[] objs;
    public int boughtGoldenShield;
    // Use this for initialization
    void Start () {
        
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
		

    }
	
	// Update is called once per frame
	public void Update () {
        // Stops counting once below zero, so after that the objective screen stays off.
        if (objCountDown >= 0)
        {
            objCountDown -= Time.deltaTime;
        }

        if (theLevel10LevelManager.deathing == false)
        {
            // Paused while the level manager reports deathing, so time spent dying does not bring
            // the boss closer.
            bossAppearTiming -= Time.deltaTime;
        }

        
       if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Stepping down by the height minus 0.05 leaves a small overlap between segments; no
            // further segment spawns until the generator is above the point again.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + .05f, transform.position.z);

            // Random.Range with ints excludes the upper bound, so this is 0 or 1; 0 turns the
            // segment and its coins 180° about y.
            buildingSwitchSides = Random.Range(0, 2);

            if (bossAppearTiming > 0)
            {
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(false);
                if (objCountDown <= 0)
                {

                    objScreen.SetActive(false);
                    // Gives 0 to 3; only type 0 can carry a power-up, at 55%, so about one segment
                    // in seven gets one in this phase.
                    newMap1PlatformSelector = Random.Range(0, 4);
                    if(newMap1PlatformSelector == 0)
                    {
                        float thing = Random.value;

                        if (thing <= 0.55)
                        {
                            PowerUpGeneration();
                        }
                    }
                    
                }
                else if (objCountDown > 0)
                {
                    objScreen.SetActive(true);
                    // While the objective screen shows, every segment is type 0 and no power-up is
                    // spawned.
                    newMap1PlatformSelector = 0;
                }

                

                XoinGeneration(newMap1PlatformSelector);
            }
            else if (bossAppearTiming <= 0)
            {
                objScreen.SetActive(false);
                // In the boss phase every segment is type 0, power-ups appear at 67%, and coin
                // groups appear only when the player's coins have run out.
                newMap1PlatformSelector = 0;
                float thing = Random.value;

                if (thing <= 0.67)
                {
                    PowerUpGeneration();
                }
                ProgressBar.SetActive(false);
                BossHealthBar.SetActive(true);
                // These calls repeat on every segment; objects that are already active simply stay
                // active.
                BossV1.SetActive(true);
                if (theLevel10LevelManager.coinCount <= 0)
                    XoinGeneration(newMap1PlatformSelector);
            }

            GameObject NewMap1Generated;
            // The pool index is the segment type, so theNewMap1Poolings needs at least four
            // entries.
            NewMap1Generated = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();
            NewMap1Generated.transform.position = transform.position;
            if (buildingSwitchSides == 0)
            {
                NewMap1Generated.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180,
transform.rotation.z);
            }
            else
            {
                NewMap1Generated.transform.rotation = transform.rotation;
            }


            NewMap1Generated.SetActive(true);
        }  
	}

    /// <summary>
    /// Uses coin pool 8 for segment type 3 and pool 9 for any other type, and faces the group the
    /// same way as its segment. It then updates every object tagged "Xoinny", including the new
    /// one. Each shows child 1 while Coinx2Active is on, or child 0 otherwise, so groups already in
    /// the scene switch with the power-up too. Each tagged object needs at least two children.
    /// </summary>
    public void XoinGeneration(int newMap1platSelection)
    {
        if(newMap1platSelection == 3)
        {
            xoinSelector = 8;
        }
        else
        {
            xoinSelector = 9;
        }

        GameObject xoinsGenerated;
        xoinsGenerated = theXoinPoolings[xoinSelector].GetPooledXoins();
        // The generator has already stepped down, so adding one height puts the coins back near
        // the spawn height: generator at 10 with height 4 moves to 6.05, and the coins go at y
        // 10.05.
        xoinsGenerated.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0)
        {
            xoinsGenerated.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180,
transform.rotation.z);
        }
        else
        {
            xoinsGenerated.transform.rotation = transform.rotation;
        }
        xoinsGenerated.SetActive(true);
        
        Transform NewTrans = xoinsGenerated.transform.GetChild(0);
        Transform NewTrans1 = xoinsGenerated.transform.GetChild(1);
        
        if(theLevel10PowerUpManager.Coinx2Active == true)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach(GameObject item in objs)
            {
                Transform child = item.transform.GetChild(0);
                Transform child1 = item.transform.GetChild(1);
                child1.gameObject.SetActive(true);
                child.gameObject.SetActive(false);
            }
            NewTrans.gameObject.SetActive(false);
            NewTrans1.gameObject.SetActive(true);
            // Turns on every child of the chosen set, so a reused pooled group shows all its parts
            // again.
            foreach (Transform child in NewTrans1)
            {
                child.gameObject.SetActive(true);
            }
        } else {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject item in objs)
            {
                Transform child = item.transform.GetChild(0);
                Transform child1 = item.transform.GetChild(1);
                child1.gameObject.SetActive(false);
                child.gameObject.SetActive(true);
            }
            NewTrans.gameObject.SetActive(true);
            NewTrans1.gameObject.SetActive(false);
            foreach (Transform child in NewTrans)
            {
                child.gameObject.SetActive(true);
            }
        }
    }
	
	/// <summary>
	/// Reads BoughtGoldenShield again on every call; a missing key counts as 0.
	/// </summary>
	public void PowerUpGeneration()
	{
        

        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        } else {
            boughtGoldenShield = 0;
        }
        

        if (boughtGoldenShield == 1)
        {
            if (bossAppearTiming > 0)
            {
                // With the purchase and before the boss, pools 0 and 5 are equally likely. Without
                // it, the choice is 0 or 1. In the boss phase it is 2 or 3 either way, so six
                // pools are needed when the flag is 1.
                int Versus = Random.Range(0, 2);
                if(Versus == 0)
                {
                    powerUpSelector = 0;
                } else if(Versus == 1)
                {
                    powerUpSelector = 5;
                }
            }
            else if (bossAppearTiming <= 0)
            {
                powerUpSelector = Random.Range(2, 4);
            }
            
        } else {
            if (bossAppearTiming > 0)
            {
                powerUpSelector = Random.Range(0, 2);
            }
            else if (bossAppearTiming <= 0)
            {
                powerUpSelector = Random.Range(2, 4);
            }
        }
        

        GameObject PowerUpGenerated;
        PowerUpGenerated = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        // x is fixed at 0 and y is one more step below the generator: a generator at 6.05 with
        // height 4 places the power-up at 2.1.
        PowerUpGenerated.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + .05f, transform.position.z);
        PowerUpGenerated.transform.rotation = transform.rotation;
        PowerUpGenerated.SetActive(true);
    }
}
