using UnityEngine;
using UnityEngine.UI;

public class Level7RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public Level7RPB theLevel7RPB;
    public Image image;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //If the player gets a double coin powerup, double coin sprite will show
        if (theLevel7RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        //If the player gets a spike shield powerup, spike shield sprite will show
        else if (theLevel7RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        //If the player gets a goldenShield powerup, golden shield sprite will show
        else if (theLevel7RPB.GoldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
