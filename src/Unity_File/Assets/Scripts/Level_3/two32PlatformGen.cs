/*
 * Spawns building platforms, coin patterns and occasional power-ups from object pools as the
 * generator moves past rightGenerationPoint. Each time the generator is above that point, it steps
 * down by one platform height and places a pooled platform there. While objCountDown runs, the
 * platform is fixed to index 3, and in Level 32 the objective screen stays up until the slider
 * reaches 200. After that, platforms are picked at random. Each platform gets a random flip that
 * its coins copy, a coin pattern chosen by XoinGeneration, and on index 3 a small chance of a
 * power-up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two32PlatformGen : MonoBehaviour {
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    private float rightPlatformWidth;

    public Slider slider;
    public Text Objective1Text;

    public int rightPlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;

    public int buildingSwitchSides;

    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level32PowerUpManager theLevel32PowerUpManager;
    public GameObject objScreen;

    public float ObjectiveBeginTime;
    public float objCountDown;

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
    void Start() {
        // The collider's y size sets the step distance between platforms and the coin and power-up
        // offsets.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update() {
        // The countdown keeps falling every frame, whether or not a platform spawns.
        objCountDown -= Time.deltaTime;
        // At most one platform is placed per frame, so a large gap is closed over several frames.
        if (transform.position.y > rightGenerationPoint.position.y) {

            // Example: y = 10 with a height of 4 moves the generator to 6.05, so platforms overlap
            // slightly.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            string strScene = SceneManager.GetActiveScene().name;
            if (objCountDown <= 0) {
                objScreen.SetActive(false);


                if (strScene == "Level 32") {
                    // Random.Range excludes its upper bound, so indices 10 and 11 come only from
                    // the 35% branch, about 5.8% together. In other scenes the previous selector
                    // is kept.
                    rightPlatformPossibility = Random.value;
                    if (rightPlatformPossibility <= 0.35) {
                        rightPlatformSelector = Random.Range(0, 12);
                    }
                    else {
                        rightPlatformSelector = Random.Range(0, 10);
                    }
                }
                
                        
            }
            else {
                
                    // Platform 3 is used for the whole objective period, and it is the only one
                    // that can carry a power-up.
                    rightPlatformSelector = 3;
                    if (strScene == "Level 32") {
                // The objective prompt stays visible until the slider value reaches 200.
                if (slider.value < 200) {
                    objScreen.SetActive(true);
                    Objective1Text.text = "Collect 200 Coins With Heavens Coins";
                }
                else {
                    objScreen.SetActive(false);
                }
            }
                    else {
                        objScreen.SetActive(false);
                    }
            }

            

            // The selector must be a valid index into theRightPoolings, up to 11 in Level 32.
            GameObject rightSelect = theRightPoolings[rightPlatformSelector].GetPooledObject();
            rightSelect.transform.position = transform.position;
            // Gives 0 or 1 with equal chance. XoinGeneration reads this same value, so it must be
            // set before that call.
            buildingSwitchSides = Random.Range(0, 2);
            if(buildingSwitchSides == 0) {
                rightSelect.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else {
                rightSelect.transform.rotation = transform.rotation;
            }
            
            rightSelect.SetActive(true);

            if (rightPlatformSelector == 3) {
                // This gives a 7% chance of a power-up on each platform-3 spawn.
                float pupGenPos = Random.value;
                if (pupGenPos <= 0.07) {
                    PowerUpGeneration();
                }
            }

            XoinGeneration(rightPlatformSelector);
        }
    }
       
    /// <summary>
    /// Maps the platform index to a coin pattern index, then places, orients and activates that
    /// pooled group. Platforms 0, 2 and 3 use any pool; 1, 4, 6 and 8 use pattern 8; 5 uses pattern
    /// 9.
    /// </summary>
    public void XoinGeneration (int rightPlatformSelection) {
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3) {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        else if(rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4) {
            xoinSelector = 8;
        }
        else if (rightPlatformSelection == 7) {
            // For platform 7, patterns 0, 1, 5, 7 and 9 are each picked with a chance of one in
            // five.
            PreXoinSelector = Random.Range(0, 5);
            if (PreXoinSelector == 0) {
                xoinSelector = 0;
            }
            else if (PreXoinSelector == 1) {
                xoinSelector = 1;
            }
            else if (PreXoinSelector == 2) {
                xoinSelector = 5;
            }
            else if (PreXoinSelector == 3) {
                xoinSelector = 7;
            }
            else {
                xoinSelector = 9;
            }
        }
        else if(rightPlatformSelection == 9) {
            // Draws 0–6, so values 5 and 6 both give pattern 9 (2/7), while the others each get
            // 1/7.
            PreXoinSelector = Random.Range(0, 7);
            if (PreXoinSelector == 0) {
                xoinSelector = 0;
            }
            else if (PreXoinSelector == 1) {
                xoinSelector = 2;
            }
            else if (PreXoinSelector == 2) {
                xoinSelector = 3;
            }
            else if (PreXoinSelector == 3) {
                xoinSelector = 5;
            }
            else if (PreXoinSelector == 4) {
                xoinSelector = 7;
            }
            else {
                xoinSelector = 9;
            }
        }
        else if(rightPlatformSelection == 5) {
            xoinSelector = 9;
        }
        // Platforms 10 and 11 match no case, so the pattern from the previous call is reused.
        GameObject xoinsSelect = theXoinPoolings[xoinSelector].GetPooledXoins();
        // The group sits one platform height above the generator and 2 units forward in z.
        xoinsSelect.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0) {
            xoinsSelect.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else {
            xoinsSelect.transform.rotation = transform.rotation;
        }

        xoinsSelect.SetActive(true);

            Transform XoinNormalParent = xoinsSelect.transform.GetChild(0);
            Transform XoinCoinx2Parent = xoinsSelect.transform.GetChild(1);

            // Every object tagged Xoinny is switched over, not just the new group. Child 0 holds
            // the normal coins and child 1 the doubled ones, so each tagged object needs both
            // children.
            if (theLevel32PowerUpManager.Coinx2Active == true) {
               objs = GameObject.FindGameObjectsWithTag("Xoinny");
                 foreach (GameObject obje in objs) {
                     Transform XoinNormalParentOff = obje.transform.GetChild(0);
                     Transform XoinCoinx2ParentOff = obje.transform.GetChild(1);
                     XoinCoinx2ParentOff.gameObject.SetActive(true);
                     XoinNormalParentOff.gameObject.SetActive(false);
                 }
                XoinNormalParent.gameObject.SetActive(false);
                XoinCoinx2Parent.gameObject.SetActive(true);


                 // Each child under the visible parent is switched back on, so a group taken from
                 // the pool shows its full pattern.
                 foreach (Transform xoinXoinny in XoinCoinx2Parent) {
                    xoinXoinny.gameObject.SetActive(true);
                }
            }
            else {
                // With doubling off, every tagged group goes back to its normal coin child.
                objs = GameObject.FindGameObjectsWithTag("Xoinny");
                foreach (GameObject obje in objs) {
                    Transform XoinNormalParentOff = obje.transform.GetChild(0);
                    Transform XoinCoinx2ParentOff = obje.transform.GetChild(1);
                    XoinCoinx2ParentOff.gameObject.SetActive(false);
                    XoinNormalParentOff.gameObject.SetActive(true);
                }
                XoinNormalParent.gameObject.SetActive(true);
                XoinCoinx2Parent.gameObject.SetActive(false);
                foreach (Transform xoinXoinny in XoinNormalParent) {
                    xoinXoinny.gameObject.SetActive(true);
                }

            }

    }




    /// <summary>
    /// Chooses a power-up pool based on whether the golden shield has been bought, then places the
    /// pooled power-up at x = 0.
    /// </summary>
    public void PowerUpGeneration() {

        // A missing key counts as not bought.
        if (PlayerPrefs.HasKey("BoughtGoldenShield")){
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else {
            boughtGoldenShield = 0;
        }

        if (boughtGoldenShield == 1) {
            // Once bought, pools 0, 2, 3 and 4 each have a 25% chance; pool 1 is never used here.
            int PowerUpGen = Random.Range(0, 4);
               if (PowerUpGen == 0) {
                    PowerUpSelector = 0;
            }
            else if (PowerUpGen == 1) {
                    PowerUpSelector = 2;
            }
            else if (PowerUpGen == 2) {
                    PowerUpSelector = 3;
            }
            else {
                    PowerUpSelector = 4;
            }
        }
        else {
            // Without the purchase, pools 0–3 are equally likely and pool 4 is never chosen.
            PowerUpSelector = Random.Range(0, 4);
        }

        GameObject PowerUpSelect = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // The power-up sits one platform height below the generator plus 0.05, at the same z.
        PowerUpSelect.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        PowerUpSelect.transform.rotation = transform.rotation;
        PowerUpSelect.SetActive(true);
    }

}
