/*
 * Sets the power-up icon to match whichever power flag is set on the linked Level50RPB. The sprite
 * goes both to this object's own Image and to the separately assigned image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level50RadialPUImage : MonoBehaviour
{

    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Sprite ATKSword;

    public Level50RPB theLevel50RPB;

    public Image image;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // If several flags are set, the first in this order wins: double coin, shield, golden
        // shield, attack. If none is set, both sprites stay as they were.
        if (theLevel50RPB.Coinx2Power)
        {

            GetComponent<Image>().sprite = DoubleCoin;

            image.sprite = DoubleCoin;

        }
        else if (theLevel50RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;


            image.sprite = OrdinaryShield;



        }
        else if (theLevel50RPB.GoldenShieldPower)
        {

            GetComponent<Image>().sprite = GoldieShield;

            image.sprite = GoldieShield;


        }
        else if (theLevel50RPB.ATKPower)
        {
            GetComponent<Image>().sprite = ATKSword;


            image.sprite = ATKSword;


        }
        
    }
}
