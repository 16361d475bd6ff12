/*
 * Each frame, shows the sprite of the active power-up on both this object's Image and the image
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level30RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Sprite ATKSword;

    public Level30RPB theLevel30RPB;
    public Image image;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The flags are checked in a fixed order, so double coin wins over shield, golden shield
        // and attack. When no flag is set, the last sprite stays.
        if (theLevel30RPB.Coinx2Power == true) {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        } else if (theLevel30RPB.ShieldPower == true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel30RPB.GoldenShieldPower == true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
        else if (theLevel30RPB.ATKPower == true)
        {
            GetComponent<Image>().sprite = ATKSword;
            image.sprite = ATKSword;
        }
    }
}
