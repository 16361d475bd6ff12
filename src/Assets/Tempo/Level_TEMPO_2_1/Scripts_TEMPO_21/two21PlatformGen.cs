/*
 * Spawns pooled platforms and coin groups in a vertical run, stepping the generator down one
 * platform height each time its y is above the generation point. While the objective countdown
 * runs it forces platform index 3 and shows a per-scene objective message until the slider reaches
 * a target; after that it draws a random platform index whose range depends on the active scene.
 * Update places and may mirror the platform, then passes the same index to XoinGeneration, which
 * maps it to a coin pool. buildingSwitchSides, set in Update before that call, makes the coins
 * face the same way as their platform.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class two21PlatformGen : MonoBehaviour
{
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


    public Level21PowerUpManager theLevel21PowerUpManager;

    public GameObject objScreen;

    public float ObjectiveBeginTime;
    public float objCountDown;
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
    public float rightPlatformPossibility;

    public GameObject[] objs;
    // Start is called before the first frame update
    void Start()
    {
        // The collider's size.y is the platform's vertical extent in local units, used both as the
        // spawn step and as the coin height offset.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        // Ticks every frame whether or not a platform spawns, and keeps going below zero once the
        // objective phase is over.
        objCountDown -= Time.deltaTime;
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // Steps down by the platform height less 0.05 so neighbouring platforms overlap
            // slightly; with a height of 4 the generator drops 3.95. At most one platform spawns
            // per frame.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            var sceneName = SceneManager.GetActiveScene().name;
            if (objCountDown <= 0)
            {
                objScreen.SetActive(false);
                //two21
                if (sceneName == "Level 21")
                {
                    // Random.value is in 0 to 1, so about 35% of spawns take the wider range.
                    // Range's int upper bound is exclusive: the wide branch gives 0 to 5, the
                    // other 0 to 3, so indices 4 and 5 only come from the 35% branch.
                    rightPlatformPossibility = Random.value;
                    if (rightPlatformPossibility <= 0.35)
                    {
                        rightPlatformSelector = Random.Range(0, 6);
                    }
                    else
                    {
                        rightPlatformSelector = Random.Range(0, 4);
                    }
                }
                //two24 and three7
                else if (sceneName == "Level 24")
                {
                    rightPlatformPossibility = Random.value;
                    if (rightPlatformPossibility <= 0.35)
                    {
                        rightPlatformSelector = Random.Range(0, 6);
                    }
                    else
                    {
                        rightPlatformSelector = Random.Range(0, 4);
                    }
                }
                //three15
                else if (sceneName == "Level 31")
                {
                    rightPlatformPossibility = Random.value;
                    if (rightPlatformPossibility <= 0.35)
                    {
                        // These scenes use 0 to 11 or 0 to 9, so theRightPoolings needs at least
                        // 12 entries here; indices 10 and 11 only come from the 35% branch. In
                        // scenes not listed, rightPlatformSelector keeps its last value.
                        rightPlatformSelector = Random.Range(0, 12);
                    }
                    else
                    {
                        rightPlatformSelector = Random.Range(0, 10);
                    }
                }
                //three18
                else if (sceneName == "Level 34")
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
                //three21
                else if (sceneName == "Level 37")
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

            }
            else
            {
                // During the objective phase every platform is index 3, which XoinGeneration pairs
                // with a random coin pool.
                rightPlatformSelector = 3;
                //To determine when to stop player
                if (sceneName == "Level 21")
                {
                    //if objective is not completed
                    if (slider.value < 150)
                    {
                        //Set theText to be active
                        objScreen.SetActive(true);
                        // The message stays up while the slider is below the scene's target, but
                        // platform 3 is still forced until the countdown runs out, even after the
                        // target is met.
                        Objective1Text.text = "Fly 150 Meters";
                    }
                    //if objective is completed
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                //To determine when to stop player
                else if (sceneName == "Level 24")
                {
                    //if objective is not completed
                    if (slider.value < 180)
                    {
                        //Set theText to be active
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly For 180s";
                    }
                    //if objective is completed
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                 //To determine when to stop player
                else if (sceneName == "Level 31")
                {
                    //if objective is not completed
                    if (slider.value < 300)
                    {
                        //Set theText to be active
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly 300 Meters";
                    //if objective is completed
                    }
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                //To determine when to stop player
                else if (sceneName == "Level 34")
                {
                    //if objective is not completed
                    if (slider.value < 200)
                    {
                        //Set theText to be active
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly For 200s";
                    }
                    //if objective is completed
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                //To determine when to stop player
                else if (sceneName == "Level 37")
                {
                    //if objective is not completed
                    if (slider.value < 400)
                    {
                        //Set theText to be active
                        objScreen.SetActive(true);
                        Objective1Text.text = "Fly 400 Meters";
                    }
                    //if objective is completed
                    else
                    {
                        objScreen.SetActive(false);
                    }
                }
                else
                {
                    // Scenes without an objective only hide the screen; they still get platform 3
                    // until the countdown ends.
                    objScreen.SetActive(false);
                }
            }
            // The selector indexes the pooling array directly, so every index the scene can draw
            // must have a pool.
            GameObject rightPlat = theRightPoolings[rightPlatformSelector].GetPooledObject();
            rightPlat.transform.position = transform.position;
            // Range(0, 2) returns 0 or 1, an even chance of mirroring.
            buildingSwitchSides = Random.Range(0, 2);
            if (buildingSwitchSides == 0)
            {
                // With the generator unrotated its quaternion x, y and z are zero, so this gives a
                // 180-degree turn about the Y axis, mirroring the platform.
                rightPlat.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }
            else
            {
                rightPlat.transform.rotation = transform.rotation;
            }
            // Activated only after position and rotation are set, so it first appears in place.
            rightPlat.SetActive(true);
            // Must run after buildingSwitchSides is chosen, because XoinGeneration reads it to
            // orient the coins.
            XoinGeneration(rightPlatformSelector);
        }
    }
    /// <summary>
    /// Maps a platform index to a coin pool: 0, 2 and 3 pick any pool; 1, 4, 6 and 8 use pool 8; 5
    /// uses pool 9; 7 and 9 draw from small fixed sets. Indices 10 and 11 match no branch, so
    /// xoinSelector keeps its previous value. theXoinPoolings needs at least 10 entries.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection)
    {
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            xoinSelector = Random.Range(0, theXoinPoolings.Length);
        }
        //Right Platform, Upper
        else if (rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4)
        {
            xoinSelector = 8;
        }
        //Right Platform, Mix1
        else if (rightPlatformSelection == 7)
        {
            // Five outcomes, so pools 0, 1, 5, 7 and 9 each get a one-in-five chance.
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
        //Right Platform, Mix2
        else if (rightPlatformSelection == 9)
        {
            // Draws 0 to 6; both 5 and 6 fall to the last branch, so pool 9 gets 2/7 and pools 0,
            // 2, 3, 5 and 7 get 1/7 each.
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
        //RightPlatform Building
        else if (rightPlatformSelection == 5)
        {
            xoinSelector = 9;
        }
        GameObject tempXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Coins sit one platform height above the generator and 2 units further along z; with the
        // generator at y 10 and a height of 4 they land at y 14.
        tempXoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        // Reuses Update's coin flip so the coin layout mirrors together with its platform.
        if (buildingSwitchSides == 0)
        {
            tempXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            tempXoin.transform.rotation = transform.rotation;
        }
        tempXoin.SetActive(true);
        // Child 0 holds the regular coins and child 1 the doubled ones; each pooled coin group
        // needs both children.
        Transform boobies1 = tempXoin.transform.GetChild(0);
        Transform boobies2 = tempXoin.transform.GetChild(1);
        // The manager's doubled-coin flag decides which child shows. All active groups tagged
        // Xoinny are switched, not just the new one, so coins already on screen change over at the
        // next spawn after the power-up starts or ends.
        if (theLevel21PowerUpManager.Coinx2Active)
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obbie in objs)
            {
                Transform booboo1 = obbie.transform.GetChild(0);
                Transform booboo2 = obbie.transform.GetChild(1);
                booboo2.gameObject.SetActive(true);
                booboo1.gameObject.SetActive(false);
            }
            boobies1.gameObject.SetActive(false);//Turn off regular coins
            boobies2.gameObject.SetActive(true);
            // Only the new group's coins are all turned back on, so a reused group appears full;
            // older groups keep whatever coins they had switched off.
            foreach (Transform booboo in boobies2)
            {
                booboo.gameObject.SetActive(true);
            }
        }
        else
        {
            // Mirror of the doubled case: every tagged group shows its regular child and hides the
            // doubled one.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (GameObject obbie in objs)
            {
                Transform booboo1 = obbie.transform.GetChild(0);
                Transform booboo2 = obbie.transform.GetChild(1);
                booboo2.gameObject.SetActive(false);
                booboo1.gameObject.SetActive(true);
            }
            boobies1.gameObject.SetActive(true);
            boobies2.gameObject.SetActive(false);
            // As in the doubled case, only the regular coins under the newly placed group are
            // reactivated.
            foreach (Transform booboo in boobies1)
            {
                booboo.gameObject.SetActive(true);
            }
        }
    }
}
