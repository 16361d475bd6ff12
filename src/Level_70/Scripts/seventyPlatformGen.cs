using UnityEngine;

//---------------------------------
//This class is for level 70/80 for Platform generation, xoin generation, and power up generation;
//when bossAppearTiming runs out, the boss comes
//---------------------------------
public class seventyPlatformGen : MonoBehaviour
{
    //Declarations
    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;

    private float rightPlatformWidth;
    public int rightPlatformSelector;
    public int xoinSelector;
    public int powerUpSelector;

    public int buildingSwitchSides;

    public RightPooling[] theRightPoolings;
    public XoinPooling[] theXoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level70PowerUpManager theLevel70PowerUpManager;
    public Level70LevelManager theLevel70LevelManager;

    public GameObject BossHealthBar;

    public float bossAppearTiming;
    public GameObject BossV1;
    public bool BossV1mode;
    public bool BossV2mode;

    // Use this for initialization
    void Start()
    {
        //Distance for platform
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    void Update()
    {
        //Countdown for the boss timer, this timer keeps track of when the level has to change into the boss level
        if (!theLevel70LevelManager.deathing)
        {
            bossAppearTiming -= Time.deltaTime;
        }

        //Generation of the level platform
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
            //A random factor for alternating platform directions from Right to left, or left to right
            buildingSwitchSides = Random.Range(0, 2);
            Quaternion side = transform.rotation;
            if (buildingSwitchSides == 0)
            {
                side = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }

            if (bossAppearTiming > 0f)
            {
                BossHealthBar.SetActive(false);
                rightPlatformSelector = Random.Range(0, theRightPoolings.Length);
                //A 10% chance of a power up on platform 3
                if (rightPlatformSelector == 3 && Random.value <= 0.1f)
                {
                    PowerUpGeneration();
                }
                XoinGeneration(side);
            }
            else
            {
                //Boss timer is up: platform 3 only, power ups more often, coins only once the player has none left
                rightPlatformSelector = 3;
                if (Random.value <= 0.55f)
                {
                    PowerUpGeneration();
                }
                BossHealthBar.SetActive(true);
                BossV1.SetActive(true);
                if (theLevel70LevelManager.coinCount <= 0)
                {
                    XoinGeneration(side);
                }
            }

            GameObject normalRightPlatform1 = theRightPoolings[rightPlatformSelector].GetPooledObject();
            normalRightPlatform1.transform.position = transform.position;
            normalRightPlatform1.transform.rotation = side;
            normalRightPlatform1.SetActive(true);
        }
    }

    //Generation of the coins, on the platform; with the Coinx2 power every coin shows red (worth 2), else gold
    void XoinGeneration(Quaternion side)
    {
        xoinSelector = Random.Range(0, theXoinPoolings.Length);
        GameObject normalRightXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        normalRightXoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        normalRightXoin.transform.rotation = side;
        normalRightXoin.SetActive(true);

        bool x2 = theLevel70PowerUpManager.Coinx2Active;
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Xoinny"))
        {
            obj.transform.GetChild(0).gameObject.SetActive(!x2);
            obj.transform.GetChild(1).gameObject.SetActive(x2);
        }
        foreach (Transform child in normalRightXoin.transform.GetChild(x2 ? 1 : 0))
        {
            child.gameObject.SetActive(true);
        }
    }

    //Generation of the power ups: Coin x2 or Normal Shield before the boss, ATK or DEF with it
    void PowerUpGeneration()
    {
        if (bossAppearTiming > 0f)
        {
            powerUpSelector = Random.Range(0, 2);
        }
        else
        {
            powerUpSelector = Random.Range(2, 4);
        }

        GameObject powerUpRight = thePowerUpPoolings[powerUpSelector].GetPooledx2PowerUp();
        powerUpRight.transform.position = new Vector3(0, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        powerUpRight.transform.rotation = transform.rotation;
        powerUpRight.SetActive(true);
    }
}
