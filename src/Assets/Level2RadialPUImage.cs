/*
 * Every frame, reads the power-up flags on theLevel2RPB and shows the matching sprite on both this
 * object's Image and the assigned image field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level2RadialPUImage : MonoBehaviour {

    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public Level2RPB theLevel2RPB;

    public Image image;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked in order: double coin wins over ordinary shield, which wins over golden shield;
		// if none is set, both sprites keep their last value.
		if (theLevel2RPB.Coinx2Power == true)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel2RPB.ShieldPower ==true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel2RPB.goldenShieldPower == true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
