/*
 * Spawns the level's building pieces downward from the generator's position. On each frame that
 * the generator's transform is above rightGenerationPoint, it steps down by one piece height and
 * takes a piece from one of the RightPooling pools. It places the piece at its new position,
 * possibly mirrored, and sometimes adds a power-up from the PowerUpPooling pools. objCountDown
 * keeps the choice to a single pool at the start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class endless123PlatformGen : MonoBehaviour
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

    public RightPooling[] theRightPoolings;
    public PowerUpPooling[] thePowerUpPoolings;

    public Level123PowerUpManager theLevel123PowerUpManager;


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
        // The height of the piece's collider. Each step moves down by this value minus 0.05, so
        // consecutive pieces overlap slightly: a height of 10 gives a step of 9.95.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    // Update is called once per frame
    public void Update()
    {
        objCountDown -= Time.deltaTime;

        if(transform.position.y > rightGenerationPoint.position.y)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);

            string currentScene = SceneManager.GetActiveScene().name;

                // Until objCountDown runs out, pool 3 is always used. After that, a 35 percent
                // roll picks among pools 0 to 11 and otherwise among 0 to 9, so pools 10 and 11
                // appear only on that roll and theRightPoolings needs at least 12 entries.
                if (objCountDown <= 0)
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
                

            GameObject rightPlatform = theRightPoolings[rightPlatformSelector].GetPooledObject();
            rightPlatform.transform.position = transform.position;

            // Random.Range(0, 2) returns 0 or 1, giving an even chance of turning the piece 180
            // around y instead of copying the generator's rotation.
            buildingSwitchSides = Random.Range(0, 2);
            if(buildingSwitchSides == 0)
            {
                rightPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180 , transform.rotation.z);
            }
            else
            {
                rightPlatform.transform.rotation = transform.rotation;
            }
            rightPlatform.SetActive(true);

            // Only pieces from pools 0, 2 and 3 can carry a power-up, each with a 13 percent
            // chance.
            if(rightPlatformSelector == 3 || rightPlatformSelector == 0 || rightPlatformSelector == 2)
            {
                float randomPower = Random.value;
                if (randomPower <= 0.13)
                {
                    PowerUpGeneration();
                }

            }


        }


    }


    public void PowerUpGeneration()
    {
        PowerUpSelector = Random.Range(0, 4);

        GameObject rightPlatform = thePowerUpPoolings[PowerUpSelector].GetPooledx2PowerUp();
        // The power-up, drawn from one of four pools, sits at x = 0 one further step below the
        // piece just placed.
        rightPlatform.transform.position = new Vector3(0,transform.position.y - rightPlatformWidth + 0.05f, transform.position.z);
        rightPlatform.transform.rotation = transform.rotation;
        rightPlatform.SetActive(true);

    }

}
