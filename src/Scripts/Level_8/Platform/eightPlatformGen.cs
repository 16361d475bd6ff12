/*
 * Spawns pooled platform pieces, coin groups and occasional power-ups in a vertical column, for
 * the scenes "Level 8", "Level 11" and "Level 18". Each time the generator rises past its
 * generation point, Update steps it down by one piece height, picks a platform pool index, then
 * places and mirrors the piece. The index is held at 0 while the objective countdown runs and is
 * random afterwards. Update then hands that index to XoinGeneration, which uses the ranOnce flags
 * and the previous coin choice to pick a coin pool. buildingSwitchSides is shared so coins face
 * the same way as their platform.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class eightPlatformGen : MonoBehaviour {

    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Read from the template collider's size.y in Start, so it is really the piece height; it sets
    /// both the step between pieces and the coin and power-up offsets.
    /// </summary>
    private float rightPlatformWidth;
    public Slider slider;
    public Text Objective1Text;


    public int newMap1PlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int buildingSwitchSides;



    /// <summary>
    /// Indexed by newMap1PlatformSelector, so it needs 5 entries for Level 8 and 8 for Levels 11
    /// and 18.
    /// </summary>
    public NewMap1Pooling[] theNewMap1Poolings;
    /// <summary>
    /// Indexed by xoinSelector, whose values reach 10, so it needs at least 11 entries.
    /// </summary>
    public XoinPooling[] theXoinPoolings;
    /// <summary>
    /// Indexed by PowerUpSelector (0 to 3), so it needs 4 entries once the golden shield is bought.
    /// </summary>
    public PowerUpPooling[] thePowerUpPoolings;
    public Level8PowerUpManager theLevel8PowerUpManager;

    public GameObject objScreen;

    public float ObjectiveBeginTime;
    /// <summary>
    /// Counts down every frame; while it is above zero, only platform 0 spawns and the objective
    /// screen can show.
    /// </summary>
    public float objCountDown;
    public float newMap1PlatformPossibility;
    public int previousValue;
    public int previousBuildingValue;
    /// <summary>
    /// One flag per platform group (0 and 1 share ranOnceFirst); XoinGeneration sets the group's
    /// own flag and clears the rest, so a false flag means the group just changed.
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


    void Start() {
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }


    // Update is called once per frame
    public void Update() {
        // Runs every frame, not only when a piece spawns.
        objCountDown -= Time.deltaTime;

        if (transform.position.y > rightGenerationPoint.position.y) {
            // Steps the generator by the height minus 0.05, so pieces overlap by 0.05; with a
            // height of 10, a generator at 0 moves to -9.95.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + (0.05f), transform.position.z);

            string Currlevel = SceneManager.GetActiveScene().name;
            // The countdown is checked only when a piece spawns, so the objective screen is hidden
            // at the first spawn after it reaches zero.
            if (objCountDown <= 0) {
                objScreen.SetActive(false);

                if (Currlevel == ("Level 8")) {
                    newMap1PlatformPossibility = Random.value;

                    // The highest index is reachable only in this 35% branch: Level 8 picks index
                    // 4 with chance 0.35 × 1/5 = 7%, while Levels 11 and 18 pick index 7 with
                    // chance 0.35 × 1/8 ≈ 4.4%. In any other scene the selector keeps its previous
                    // value.
                    if (newMap1PlatformPossibility <= 0.35) {
                        newMap1PlatformSelector = Random.Range(0, 5);
                    }
                    else { newMap1PlatformSelector = Random.Range(0, 4); }

                } else if (Currlevel == ("Level 11")) {
                    newMap1PlatformPossibility = Random.value;

                    if (newMap1PlatformPossibility <= 0.35) {
                        newMap1PlatformSelector = Random.Range(0, 8);
                    } else { newMap1PlatformSelector = Random.Range(0, 7); }

                } else if (Currlevel == ("Level 18")) {
                    newMap1PlatformPossibility = Random.value;

                    if (newMap1PlatformPossibility <= 0.35) {
                        newMap1PlatformSelector = Random.Range(0, 8);
                    } else { newMap1PlatformSelector = Random.Range(0, 7); }

                }
            } else {
                // Before the countdown ends, every piece comes from pool 0, and the objective text
                // shows until the slider reaches the scene's distance.
                newMap1PlatformSelector = 0;

                if (Currlevel == ("Level 8")) {
                    if (slider.value < 250) {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly 250 Meters";
                    }
                    else {
                        objScreen.SetActive(false);
                    }
                } else if (Currlevel == ("Level 11")) {
                    if (slider.value < 200) {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly 200 Meters";
                    }
                    else {
                        objScreen.SetActive(false);
                    }
                } else if (Currlevel == ("Level 18")) {
                    if (slider.value < 300) {
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly 300 Meters";
                    }
                    else {
                        objScreen.SetActive(false);
                    }
                }
                else {
                    objScreen.SetActive(false);
                }
            }




            // The selected pool supplies the piece, which is placed at the generator's position.
            GameObject newMap1platform = theNewMap1Poolings[newMap1PlatformSelector].GetPooledpooledNewMap1();



            newMap1platform.transform.position = transform.position;
            // A coin flip of 0 or 1; it is kept in a field because XoinGeneration reads it to
            // mirror the coins the same way.
            buildingSwitchSides = Random.Range(0, 2);
            if (buildingSwitchSides == 0) {
                newMap1platform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else {
                newMap1platform.transform.rotation = transform.rotation;
            }
            newMap1platform.SetActive(true);





            // Power-ups can only appear on platforms 2 and 3, each with an 8.5% chance.
            if (newMap1PlatformSelector == 2 || newMap1PlatformSelector == 3) {
                float PowerUpChance = Random.value;

                if (PowerUpChance <= 0.085) {
                    PowerUpGeneration();
                }
            }
            // The coins for this piece are chosen from the platform index picked above.
            XoinGeneration(newMap1PlatformSelector);
        }
    }



    public void XoinGeneration(int newMap1platSelection) {

        // Groups 0/1 and 2 follow the same pattern, so a non-empty coin choice (0 and 10 here, 0
        // and 2 in group 2) is always followed by 9, and only 9 can roll a new choice with a 1/3
        // chance each.
        if (newMap1platSelection == 0 || newMap1platSelection == 1) {
            if (!ranOnceFirst) {
                ranOnceSixth = false; ranOnceFifth = false;
                ranOnceFirst = true;
                ranOnceThird = false; ranOnceFourth = false; ranOnceSecond = false;
                xoinSelector = 9; //empty
            }
            previousValue = xoinSelector;
            if (previousValue == 0) {
                xoinSelector = 9; //empty
            } else if (previousValue == 9) {
                PreXoinSelector = Random.Range(0, 3);
                if (PreXoinSelector == 0) {
                    xoinSelector = 0; //normal
                } else if (PreXoinSelector == 1) {
                    xoinSelector = 9; //empty
                } else { xoinSelector = 10; } //empty rows
            } else if (previousValue == 10) {
                xoinSelector = 9; //empty
            }
        } else if (newMap1platSelection == 2) {
            if (!ranOnceSecond) {
                ranOnceSixth = false; ranOnceFifth = false;
                ranOnceSecond = true;
                ranOnceThird = false; ranOnceFirst = false; ranOnceFourth = false;
                xoinSelector = 9; //empty
            }
            previousValue = xoinSelector;
            if (previousValue == 0) {
                xoinSelector = 9; //empty
            } else if (previousValue == 9) {
                PreXoinSelector = Random.Range(0, 3);
                if (PreXoinSelector == 0) {
                    xoinSelector = 0; //normal
                } else if (PreXoinSelector == 1) {
                    xoinSelector = 9; //empty
                } else { xoinSelector = 2; } //classic
            } else if (previousValue == 2) {
                xoinSelector = 9; //empty
            }
        } else if (newMap1platSelection == 3) {
            // Group 3 starts at 8 and stays there, because the only branch maps 8 back to 8.
            if (!ranOnceThird) { ranOnceSixth = false; ranOnceFifth = false;
                ranOnceSecond = false;
                ranOnceThird = true; ranOnceFirst = false; ranOnceFourth = false;
                xoinSelector = 8; //Railing
            }
            previousValue = xoinSelector;
            if (previousValue == 8) {
                xoinSelector = 8; //Railing
            }
        } else if (newMap1platSelection == 4) {

            if (!ranOnceFourth) {
                ranOnceSixth = false; ranOnceFifth = false;
                ranOnceFourth = true;
                ranOnceFirst = false; ranOnceSecond = false; ranOnceThird = false;
                xoinSelector = 9; //empty
            }
            previousValue = xoinSelector;
            // Group 4 ignores the previous choice and picks 0, 2 or 9 with equal chance on every
            // piece.
            PreXoinSelector = Random.Range(0, 3);
            if (PreXoinSelector == 0) {
                xoinSelector = 0; //normal
            } else if (PreXoinSelector == 1) {
                xoinSelector = 2; //classic
            } else { xoinSelector = 9; } //empty


        } else if (newMap1platSelection == 5) {
            if (!ranOnceFifth) {
                ranOnceSixth = false;
                ranOnceFifth = true;
                ranOnceFirst = false; ranOnceSecond = false;
                ranOnceThird = false; ranOnceFourth = false;
                xoinSelector = 8; //Railing
            }
            previousValue = xoinSelector;
            xoinSelector = 8; //Railing
        }
        else if (newMap1platSelection == 6) {
            // For platform 7, which Levels 11 and 18 can roll, no branch matches, so the previous
            // coin selection is spawned again.
            if (!ranOnceSixth) {
                ranOnceSixth = true;
                ranOnceFifth = false;
                ranOnceFirst = false; ranOnceSecond = false;
                ranOnceThird = false; ranOnceFourth = false;
                xoinSelector = 8; //Railing
            }
            previousValue = xoinSelector;
            xoinSelector = 8; //Railing
        }


        GameObject Xoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Coins sit one piece height above the generator and 2 units further along z.
        Xoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if (buildingSwitchSides == 0) {
            Xoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else {
            Xoin.transform.rotation = transform.rotation;
        }

        Xoin.SetActive(true);

        // Each coin object is expected to have at least two children: child 0 holds the normal
        // coins and child 1 the doubled ones.
        Transform Coins = Xoin.transform.GetChild(0);
        Transform X2Coins = Xoin.transform.GetChild(1);
        // Every active object tagged "Xoinny" is switched along with the new one, so coins already
        // on screen match the current doubling state.
        if (theLevel8PowerUpManager.Coinx2Active == true) {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject coin in objs) {
                Transform Xoins = coin.transform.GetChild(0);
                Transform Xoinx2s = coin.transform.GetChild(1);

                Xoinx2s.gameObject.SetActive(true);
                Xoins.gameObject.SetActive(false);
            }
            Coins.gameObject.SetActive(false);
            X2Coins.gameObject.SetActive(true);
            // Every child of the shown group is re-enabled, so a reused pooled object appears
            // complete again.
            foreach (Transform X2Coin in X2Coins) {
                X2Coin.gameObject.SetActive(true);
            }
        }
        else {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject coin in objs) {
                Transform Xoins = coin.transform.GetChild(0);
                Transform Xoinx2s = coin.transform.GetChild(1);

                Xoinx2s.gameObject.SetActive(false);
                Xoins.gameObject.SetActive(true);
            }
            Coins.gameObject.SetActive(true);
            X2Coins.gameObject.SetActive(false);
            // The same re-enabling is done for the normal coin group.
            foreach (Transform coin in Coins) {
                coin.gameObject.SetActive(true);
            }
        }
    }

    public void PowerUpGeneration() {
        // A missing key counts as not bought.
        if (PlayerPrefs.HasKey("BoughtGoldenShield")) {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else { boughtGoldenShield = 0; }
        if (boughtGoldenShield == 1) {
            // After the purchase, index 0 and index 2 each have a 1-in-4 chance and index 3 has a
            // 2-in-4 chance; index 1 is never chosen.
            int ChanceOfGoldenShield = Random.Range(0, 4);
            if (ChanceOfGoldenShield == 0) {
                PowerUpSelector = 0;
            }
            else if (ChanceOfGoldenShield == 1) {
                PowerUpSelector = 2;
            }
            else { PowerUpSelector = 3; }
        }
        else {
            // Without the purchase, the choice is uniform over 0 to 2, so index 3 never appears.
            PowerUpSelector = Random.Range(0, 3);
        }

        GameObject PowerupToSpawn = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // The power-up is placed at x = 0, one step below the generator, at the same offset Update
        // uses for the next piece.
        PowerupToSpawn.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + (0.05f), transform.position.z);
        PowerupToSpawn.transform.rotation = transform.rotation;
        PowerupToSpawn.SetActive(true);
    }
}
