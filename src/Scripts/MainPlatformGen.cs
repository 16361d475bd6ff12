/*
 * Spawns pooled platforms downward. Whenever this generator rises above rightGenerationPoint, it
 * steps down by one gap plus one platform height and places a random pooled platform there,
 * mirrored at random. It then places a matching pooled xoin on top of that platform with the same
 * orientation. Update sets the platform index and buildingSwitchSides before XoinGeneration reads
 * them, so that call must stay after both.
 */
using UnityEngine;

public class MainPlatformGen : MonoBehaviour
{

    public GameObject theRightPlatform;
    public Transform rightGenerationPoint;
    public float rightDistanceBetwixt;
    private float rightPlatformWidth;
    public int rightPlatformSelector;
    public int newMap1PlatformSelector;
    public int coinSelector;
    public int x2CoinSelector;
    public int PowerUpSelector;
    public int xoinSelector;
    public int PreXoinSelector;
    public int buildingSwitchSides;

    public RightPooling[] theRightPoolings;
    public NewMap1Pooling[] theNewMap1Poolings;
    public CoinPooling[] theCoinPoolings;
    public XoinPooling[] theXoinPoolings;
    public X2CoinPooling[] theX2CoinPoolings;
    public PowerUpPooling[] thePowerUpPoolings;
    public PowerUpManager thePowerUpManager;


    void Start()
    {
        // The collider's y size is the platform's vertical extent, used for spacing and for
        // putting xoins on top.
        rightPlatformWidth = theRightPlatform.GetComponent<BoxCollider2D>().size.y;
    }

    public void Update()
    {
        if (transform.position.y > rightGenerationPoint.position.y)
        {
            // For example, at y 10 with gap 2 and height 1, the next spot is 10 - 2 - 1 + 0.05 =
            // 7.05.
            transform.position = new Vector3(transform.position.x, transform.position.y - rightDistanceBetwixt - rightPlatformWidth + 0.05f, transform.position.z);
            rightPlatformSelector = Random.Range(0, theRightPoolings.Length);
            GameObject newPlatform = theRightPoolings[rightPlatformSelector].GetPooledObject();
            newPlatform.transform.position = transform.position;
            buildingSwitchSides = Random.Range(0,2);
            // A value of 0 mirrors the platform, and XoinGeneration reads the same field so its
            // xoin matches.
            if(buildingSwitchSides == 0)
            {
                newPlatform.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
            }else
            {
                newPlatform.transform.rotation = transform.rotation;
            }
            newPlatform.SetActive(true);

            XoinGeneration(rightPlatformSelector);
        }
    }

    public void XoinGeneration(int newMap1platSelection)
    {
        // Indices 0 to 2 keep their own number, 3 picks pool 0 or 3 at random, and 5 uses pool 4.
        // Any other index leaves the previous xoinSelector.
        if (newMap1platSelection == 0)
        {
            xoinSelector = 0;
        }
        else if (newMap1platSelection == 1)
        {
            xoinSelector = 1;
        }
        else if (newMap1platSelection == 2)
        {
            xoinSelector = 2;
        }
        else if (newMap1platSelection == 3)
        {
            PreXoinSelector = Random.Range(0,2);
            if(PreXoinSelector == 0)
            {
                xoinSelector = 0;
            }else
            {
                xoinSelector = 3;
            }
        }
        else if (newMap1platSelection == 5)
        {
            xoinSelector = 4;
        }


        GameObject newXoin = theXoinPoolings[xoinSelector].GetPooledXoins();
        // Sits one platform height above the spawn point and 2 units further along z.
        newXoin.transform.position = new Vector3(transform.position.x, transform.position.y + rightPlatformWidth, transform.position.z + 2f);
        if(buildingSwitchSides == 0)
        {
            newXoin.transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y + 180, transform.rotation.z);
        }else
        {
            newXoin.transform.rotation = transform.rotation;
        }
        newXoin.SetActive(true);
    }
}
