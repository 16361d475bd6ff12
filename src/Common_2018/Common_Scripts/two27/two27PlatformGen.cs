/*
 * Builds a column of pooled platforms, with coins and sometimes a power-up, by stepping this
 * generator down whenever it sits above rightGenerationPoint. Update picks a platform index from
 * the scene name and the objective countdown, places the platform, may call PowerUpGeneration, and
 * always calls XoinGeneration. XoinGeneration maps that index to a coin pool and shows normal or
 * doubled coins on every tagged coin group, following theLevel27PowerUpManager.
 * buildingSwitchSides is set in Update and read in XoinGeneration, so that order matters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class two27PlatformGen : MonoBehaviour {
    //Right Platform Stuffs
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Collider's y size, read in Start; the vertical step between platforms and the offset for
    /// coins and power-ups.
    /// </summary>
    private float rightPlatformWidth;
    public int rightPlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int buildingSwitchSides;
    public Slider slider;
    public Text Objective1Text;
    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public Level27PowerUpManager theLevel27PowerUpManager;
    public GameObject objScreen;
    public float ObjectiveBeginTime;
    public float objCountDown;
    public float rightPlatformPossibility;
    public int previousValue, previousBuildingValue;
    public bool ranOnceFirst, ranOnceSecond, ranOnceThird, ranOnceFourth, ranOnceFifth, ranOnceSixth, buildingRanOnce, Testy;
    public int boughtGoldenShield;

    public GameObject[] objs;

	void Start () {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;	
	}
	
	// Update is called once per frame
	public void Update () {
        //Power-Up up objective Stuff
        objCountDown -= Time.deltaTime;
        // At most one spawn per frame. The step is 0.05 short of a full platform height: a height
        // of 4 moves the generator down 3.95, so neighbours overlap slightly.
        if (transform.position.y > rightGenerationPoint.position.y) {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            string currentLevel = SceneManager.GetActiveScene().name;
            // After the countdown, platforms are random; scenes other than Level 27 and Level 36
            // keep the previous selector.
            if (objCountDown <= 0) {
                objScreen.SetActive(false);
                if (currentLevel == "Level 27") {
                    rightPlatformPossibility = Random.value;
                    // Random.Range's upper bound is exclusive, so 35% of spawns draw from 0-5 and
                    // the rest from 0-3; indices 4 and 5 each come up about 0.35 / 6 ≈ 5.8% of the
                    // time.
                    if (rightPlatformPossibility <= 0.35) {
                        rightPlatformSelector = Random.Range(0, 6);
                    } else {
                        rightPlatformSelector = Random.Range(0, 4);
                    }
                } else if (currentLevel == "Level 36") {
                    rightPlatformPossibility = Random.value;
                    if (rightPlatformPossibility <= 0.35) {
                        // Same split over 0-11 or 0-9, so theRightPoolings needs at least 12
                        // entries here.
                        rightPlatformSelector = Random.Range(0, 12);
                    } else {
                        rightPlatformSelector = Random.Range(0, 10);
                    }
                }
                
            } else
            {
                // During the countdown only platform 3 is built, the only index that can carry a
                // power-up.
                rightPlatformSelector = 3;
                if (currentLevel == "Level 27") {
                    // Text shows until the slider reaches 60, then hides even if the countdown is
                    // still running.
                    if (slider.value < 60) {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Don't Use Power Ups For 60s";
                    } else {
                        objScreen.SetActive(false);
                    }
                } else if (currentLevel == "Level 36") {
                    if (slider.value < 90) {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Don't Use Power Ups For 90s";
                    } else {
                        objScreen.SetActive(false);

                    }
                }else {
                    objScreen.SetActive(false);
                }
            }
            GameObject newRightPlatform = theRightPoolings[rightPlatformSelector].GetPooledObject();
            newRightPlatform.transform.position = transform.position;
            // Coin flip; XoinGeneration reads the same value to turn the coins with the platform.
            buildingSwitchSides = Random.Range(0, 2);
            if (buildingSwitchSides == 0) {
                newRightPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            } else {
                newRightPlatform.transform.rotation = transform.rotation;
            }
            newRightPlatform.SetActive(true);
            if (rightPlatformSelector == 3) {
                float aaa = Random.value;
                // 6.5% chance per platform-3 spawn.
                if (aaa <= 0.065) {
                    PowerUpGeneration();
                }
            } else
            {
            }
            XoinGeneration(rightPlatformSelector);
        }
	}

    public void XoinGeneration(int rightPlatformSelection) {
        #region Coin Generation!!!
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3) {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        } else if (rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4) {
            xoinSelector = 8;
        } else if (rightPlatformSelection == 7) {
            // Five equal outcomes map to pools 0, 1, 5, 7 and 9, each 20%.
            PreXoinSelector = Random.Range(0, 5);
            if (PreXoinSelector == 0) {
                xoinSelector = 0;
            } else if (PreXoinSelector == 1) {
                xoinSelector = 1;
            } else if (PreXoinSelector == 2) {
                xoinSelector = 5;
            } else if (PreXoinSelector == 3) {
                xoinSelector = 7;
            } else {
                xoinSelector = 9;
            }
        } else if (rightPlatformSelection == 9) {
            // Outcomes 5 and 6 both fall to the else, so pool 9 gets 2/7 and pools 0, 2, 3, 5 and
            // 7 get 1/7 each.
            PreXoinSelector = Random.Range(0, 7);
            if (PreXoinSelector == 0) {
                xoinSelector = 0;
            } else if (PreXoinSelector == 1) {
                xoinSelector = 2;
            } else if (PreXoinSelector == 2) {
                xoinSelector = 3;
            } else if (PreXoinSelector == 3) {
                xoinSelector = 5;
            } else if (PreXoinSelector == 4) {
                xoinSelector = 7;
            } else {
                xoinSelector = 9;
            }
        } else if (rightPlatformSelection == 5) {
            // Indices with no branch, such as 10 and 11 from Level 36, reuse the previous call's
            // xoinSelector.
            xoinSelector = 9;
        }


        GameObject newXoins = theXoinPoolings[xoinSelector].GetPooledXoins();
        // One platform height above the generator and 2 units further on z.
        newXoins.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if (buildingSwitchSides == 0) {
            newXoins.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        } else {
            newXoins.transform.rotation = transform.rotation;
        }
        newXoins.SetActive(true);

        // Child 0 holds normal coins and child 1 doubled ones; every group, including those found
        // by tag, needs both children.
        Transform coins = newXoins.transform.GetChild(0);
        Transform coinsDoubled = newXoins.transform.GetChild(1);

        // Resyncs every active group tagged Xoinny, not only the new one, so a change in doubling
        // reaches coins already out when the next platform spawns.
        if (theLevel27PowerUpManager.Coinx2Active) {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj in objs) {
                Transform c = obj.transform.GetChild(0);
                Transform cD = obj.transform.GetChild(1);
                cD.gameObject.SetActive(true);
                c.gameObject.SetActive(false);
            }
            coins.gameObject.SetActive(false);
            coinsDoubled.gameObject.SetActive(true);
            // Re-activates every coin in the shown child so a reused group appears full.
            foreach (Transform o in coinsDoubled) {
                o.gameObject.SetActive(true);
            }
        } else {
           objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obj in objs) {
                Transform c = obj.transform.GetChild(0);
                Transform cD = obj.transform.GetChild(1);
                cD.gameObject.SetActive(false);
                c.gameObject.SetActive(true);
            }
            coins.gameObject.SetActive(true);
            coinsDoubled.gameObject.SetActive(false);
            foreach (Transform o in coins) {
                o.gameObject.SetActive(true);
            }
        }
        #endregion
    }

    public void PowerUpGeneration() {
        //Power-Up positioning down here!
        if (PlayerPrefs.HasKey("BoughtGoldenShield")) {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        } else {
            boughtGoldenShield = 0;
        }
        // With the flag at 1, pools 0, 2, 3 and 4 are each 25% and pool 1 is never used; otherwise
        // pools 0-3 are each 25%, so pool 4 needs the flag.
        if (boughtGoldenShield == 1) {
            int uhm = Random.Range(0, 4);
            if (uhm == 0) {
                PowerUpSelector = 0;
            } else if (uhm == 1) {
                PowerUpSelector = 2;
            } else if (uhm == 2) {
                PowerUpSelector = 3;
            } else {
                PowerUpSelector = 4;
            }
        } else {
            PowerUpSelector = Random.Range(0, 4);
        }
        

        GameObject newPowerUp = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // x is fixed at 0; y is one platform height, less 0.05, below the generator, which Update
        // has already stepped down.
        newPowerUp.transform.position = new Vector3(0f, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        newPowerUp.transform.rotation = transform.rotation;
        newPowerUp.SetActive(true);
    }
}
