/*
 * Builds a vertical run of pooled platforms. Each frame the generator steps down by one platform
 * height once it is above the generation point. It then picks a platform pool by scene name and
 * chance, places the platform, randomly flips it, spawns coins on it and sometimes a power-up.
 * While objCountDown is still positive, the platform is fixed at pool 3 and the objective panel
 * shows the scene's coin target until the slider reaches it. XoinGeneration reuses the flip chosen
 * in Update and switches every coin group between normal and double-coin children to match the
 * power-up manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class two22PlatformGen : MonoBehaviour
{
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    /// <summary>
    /// Height of the template platform's collider, read in Start. It is the step between platforms
    /// and the offset for coins and power-ups.
    /// </summary>
    private float rightPlatformWidth;

	public Slider slider;
	public Text Objective1Text;

	/// <summary>
	/// Index into theRightPoolings, chosen per platform. It also decides whether a power-up may
	/// spawn and which coin pool XoinGeneration uses.
	/// </summary>
	public int rightPlatformSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    /// <summary>
    /// Either 0 or 1, chosen per platform; 0 flips both the platform and its coins, so
    /// XoinGeneration has to run after Update sets it.
    /// </summary>
    public int buildingSwitchSides;

	public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level22PowerUpManager theLevel22PowerUpManager;

	public GameObject objScreen;
	public float ObjectiveBeginTime;
	/// <summary>
	/// Seconds left of the opening objective phase. Update decrements it every frame and lets it go
	/// negative.
	/// </summary>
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
    public GameObject[] objs;
    /// <summary>
    /// Copy of the BoughtGoldenShield preference, read again on every PowerUpGeneration call; a
    /// value of 1 adds the golden shield pool.
    /// </summary>
    public int boughtGoldenShield;

    void Start()
    {
        // BoxCollider2D.size is in local units, so any scaling of the template is not included.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    public void Update()
    {
        objCountDown -= Time.deltaTime;

        if (transform.position.y > rightGenerationPoint.position.y)
        {
			// Subtracting the height and adding 0.05 makes consecutive platforms overlap slightly.
			// For example, with height 10 the generator moves from y 5 to y -4.95.
			transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

			// The scene name picks both the platform ranges and the objective text. Scenes other
			// than the four listed keep the previous selector once the countdown ends.
			string sceneName = SceneManager.GetActiveScene().name;
			

			if(objCountDown <= 0)
			{
				objScreen.SetActive(false);

				if(sceneName == "Level 22")
				{
					// Random.value lies in [0,1], so about 35% of platforms draw from pools 0 to 5
					// and the rest from 0 to 3, because the int Random.Range excludes its upper
					// bound.
					rightPlatformPossibility = Random.value;

					if(rightPlatformPossibility <= 0.35)
					{
						rightPlatformSelector = Random.Range(0, 6);
					}
					else
					{
						rightPlatformSelector = Random.Range(0, 4);
					}
				}
				else if(sceneName == "Level 23")
				{
					rightPlatformPossibility = Random.value;

					if(rightPlatformPossibility <= 0.35)
					{
						rightPlatformSelector = Random.Range(0, 6);
					}
					else
					{
						rightPlatformSelector = Random.Range(0, 4);
					}
				}

				else if(sceneName == "Level 33")
				{
					// Same 35% split, but over pools 0 to 11 or 0 to 9.
					rightPlatformPossibility = Random.value;
					
					if(rightPlatformPossibility <= 0.35)
					{
						rightPlatformSelector = Random.Range(0, 12);
					}
					else
					{
						rightPlatformSelector = Random.Range(0, 10);
					}
				}

				else if(sceneName == "Level 35")
				{
					rightPlatformPossibility = Random.value;
					
					if(rightPlatformPossibility <= 0.35)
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
				// During the objective phase only pool 3 is used, and pool 3 is also the only pool
				// that can carry a power-up.
				rightPlatformSelector = 3;

				if(sceneName == "Level 22")
				{
					// The panel stays visible until the slider reaches the scene's coin target,
					// for example 200 in Level 22.
					if(slider.value < 200)
					{
						objScreen.SetActive(true);
						Objective1Text.text = "Collect 200 Coins With Double Coin";
					}
					else
					{
						objScreen.SetActive(false);
					}
				}

				else if(sceneName == "Level 23")
				{
					if(slider.value < 100)
					{
						objScreen.SetActive(true);
						Objective1Text.text = "Collect 100 Coins With Shield";
					}
					else
					{
						objScreen.SetActive(false);
					}
				}

				else if(sceneName == "Level 33")
				{
					if(slider.value < 150)
					{
						objScreen.SetActive(true);
						Objective1Text.text = "Collect 150 Coins With Shield";
					}
					else
					{
						objScreen.SetActive(false);
					}
				}

				else if(sceneName == "Level 35")
				{
					if(slider.value < 300)
					{
						objScreen.SetActive(true);
						Objective1Text.text = "Collect 300 Coins With Double Coin";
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

			// theRightPoolings needs at least twelve entries for Level 33 and Level 35, and six
			// for Level 22 and Level 23.
			GameObject r = theRightPoolings[rightPlatformSelector].GetPooledObject();
			r.transform.position = transform.position;
			buildingSwitchSides = Random.Range(0, 2);

			if (buildingSwitchSides == 0) 
            {
				// Builds Euler angles from the generator's rotation components with 180 added to
				// y. For an unrotated generator, this turns the platform 180 degrees about y.
				r.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
			}
			else 
            {
				r.transform.rotation = transform.rotation;
			}

			r.SetActive(true);
			

			//powerup generation
			if(rightPlatformSelector == 3)
			{
				// Gives each pool-3 platform a 6.5% chance of a power-up.
				float probability = Random.value;

				if(probability <= 0.065)
				{
					PowerUpGeneration();
				}
			}
			// Runs for every platform after buildingSwitchSides is set, so the coins face the same
			// way as their platform.
			XoinGeneration(rightPlatformSelector);
		}
	}

    /// <summary>
    /// Maps the platform index to a coin pool: 0, 2 and 3 pick any pool; 1, 4, 6 and 8 use pool 8;
    /// 5 uses pool 9; 7 and 9 pick from fixed lists. Any other index, such as 10 or 11, reuses the
    /// previous xoinSelector.
    /// </summary>
    public void XoinGeneration(int rightPlatformSelection)
    {
        if (rightPlatformSelection == 0 || rightPlatformSelection == 2 || rightPlatformSelection == 3)
        {
            xoinSelector = Random.Range(0, (theXoinPoolings.Length));
        }
        else if (rightPlatformSelection == 1 || rightPlatformSelection == 8 || rightPlatformSelection == 6 || rightPlatformSelection == 4)
        {
            xoinSelector = 8;
        }
        else if (rightPlatformSelection == 7)
        {
            // Five equally likely outcomes map to pools 0, 1, 5, 7 and 9.
            PreXoinSelector = Random.Range(0, 5);
            
            if(PreXoinSelector == 0)
            {
                xoinSelector = 0;
            }
            else if(PreXoinSelector == 1)
            {
                xoinSelector = 1;
            }
            else if(PreXoinSelector == 2)
            {
                xoinSelector = 5;
            }
            else if(PreXoinSelector == 3)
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
            // Seven outcomes: 0 to 4 map to pools 0, 2, 3, 5 and 7, while 5 and 6 both give pool
            // 9, so pool 9 is twice as likely as each of the others.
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
        else if(rightPlatformSelection == 5)
        {
            xoinSelector = 9;
        }

        


        GameObject r = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Coins sit one platform height above the generator and 2 units further along z.
        r.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2);
        if (buildingSwitchSides == 0)
        {
            r.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }
        else
        {
            r.transform.rotation = transform.rotation;
        }
		r.SetActive(true);
        // Each coin group needs at least two children: child 0 holds the normal coins and child 1
        // the double-coin ones.
        Transform firstChild = r.transform.GetChild(0);
        Transform secondChild = r.transform.GetChild(1);

        
        if (theLevel22PowerUpManager.Coinx2Active)
        {
            // Every active object tagged Xoinny is switched to match the double-coin state, so
            // groups already on screen change when the power-up starts or ends.
            // FindGameObjectsWithTag does not return inactive objects.
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (var item in objs)
            {
                Transform tempFirstChild = item.transform.GetChild(0);
                Transform tempSecondChild = item.transform.GetChild(1);

                tempSecondChild.gameObject.SetActive(true);
                tempFirstChild.gameObject.SetActive(false);
            }
            firstChild.gameObject.SetActive(false);
            secondChild.gameObject.SetActive(true);
            // Reactivates every coin under the shown child of the new group, so a reused pool
            // object shows its full set.
            foreach (Transform child in secondChild)
            {
                child.gameObject.SetActive(true); 
            }

        }
        
        else
        {
            objs = GameObject.FindGameObjectsWithTag("Xoinny");
            foreach (var item in objs)
            {
                Transform tempFirstChild = item.transform.GetChild(0);
                Transform tempSecondChild = item.transform.GetChild(1);

                tempSecondChild.gameObject.SetActive(false);
                tempFirstChild.gameObject.SetActive(true);
            }
            firstChild.gameObject.SetActive(true);
            secondChild.gameObject.SetActive(false);
            foreach (Transform child in firstChild)
            {
                child.gameObject.SetActive(true);
            }
        }


        if (theLevel22PowerUpManager.Coinx2Active)
        {
            firstChild.gameObject.SetActive(false);
            secondChild.gameObject.SetActive(true);
            foreach (Transform child in secondChild)
            {
                child.gameObject.SetActive(true);
            }
            
        }
        else
        {
            firstChild.gameObject.SetActive(true);
            secondChild.gameObject.SetActive(false);
            foreach (Transform child in firstChild)
            {
                child.gameObject.SetActive(true);
            }
        }

    }

    

    /// <summary>
    /// Picks a power-up pool and activates an object from it. Without the golden shield bought,
    /// pools 0 to 2 are equally likely. With BoughtGoldenShield set to 1, Selector 0 gives pool 0,
    /// 1 gives pool 2, and 2 or 3 give pool 3, so pool 3 comes up half the time and pool 1 never
    /// does.
    /// </summary>
    public void PowerUpGeneration()
    {
       
        if (PlayerPrefs.HasKey("BoughtGoldenShield"))
        {
            boughtGoldenShield = PlayerPrefs.GetInt("BoughtGoldenShield");
        }
        else
        {
            boughtGoldenShield = 0;
        }

        if (boughtGoldenShield == 1)
        {
           int Selector = Random.Range(0, 4);

            if (Selector == 0)
            {
                PowerUpSelector = 0;
            }
            else if(Selector == 1)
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

        GameObject r = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // Placed one platform step below the generator's current position, where the next platform
        // will go, with x fixed at 0.
        r.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        r.transform.rotation = transform.rotation;
        r.SetActive(true);


    }
}
