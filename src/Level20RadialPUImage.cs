/*
 * Each frame, shows the sprite for the active power-up on both this object's own Image and the
 * separately assigned image, reading the power-up flags from theLevel20RPB.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level20RadialPUImage : MonoBehaviour {
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Sprite ATKSword;
    public Level20RPB theLevel20RPB;
    public Image image;




    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Priority order is Coinx2Power, ShieldPower, GoldenShieldPower, then ATKPower; only the
        // first set flag shows, and with none set the sprites keep their last value.
        if (theLevel20RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel20RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel20RPB.GoldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;

        }
        else if (theLevel20RPB.ATKPower)
        {
            GetComponent<Image>().sprite = ATKSword;
            image.sprite = ATKSword;
        }

    }
}
