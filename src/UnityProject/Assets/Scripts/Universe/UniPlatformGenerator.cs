/*
 * When generator is set, Start schedules BeginGeneratingCoin every half second after a half-second
 * delay. Each call takes a coin from one randomly chosen pool and places it 10 units below this
 * object and 2 units ahead in z, with this object's rotation.
 */
using UnityEngine;

public class UniPlatformGenerator : MonoBehaviour
{

    public Transform rightGenerationPoint;
    public float rightDistanceBetwixt;

    private float rightPlatformWidth;
    private int coinSelector;
    public CoinPooling[] theCoinPoolings;
    public MoonCoinPooling[] theMoonCoinPoolings;
    public int MoonCoinSelector;

    public bool generator;

    public float CountoDowno;
    public bool CoinFalling;

    // Start is called before the first frame update
    void Start()
    {
        rightPlatformWidth = 10f;
        if (generator)
        {
            InvokeRepeating("BeginGeneratingCoin", .5f, .5f);
        }

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void BeginGeneratingCoin()
    {

        // Random.Range with int bounds excludes the upper bound, so any pool index can be chosen.
        coinSelector = Random.Range(0, theCoinPoolings.Length);

        GameObject newCoinLeft = theCoinPoolings[coinSelector].GetPooledCoins();
        newCoinLeft.transform.position = new Vector3(transform.position.x, transform.position.y - rightPlatformWidth, transform.position.z + 2f);
        newCoinLeft.transform.rotation = transform.rotation;
        newCoinLeft.SetActive(true);

        // Switches on the SpriteRenderer of each child so a reused coin shows its child sprites
        // again.
        for (int i = 0; i < newCoinLeft.transform.childCount; i++)
        {
            Transform children = newCoinLeft.transform.GetChild(i);
            children.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
