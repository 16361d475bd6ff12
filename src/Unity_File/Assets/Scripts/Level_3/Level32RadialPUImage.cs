/*
 * Swaps the power-up icon to match the first flag set on the linked Level32RPB, checking
 * Coinx2Power, then ShieldPower, then GoldenShieldPower. The sprite is written both to this
 * object's own Image and to the separate image field.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level32RadialPUImage : MonoBehaviour {

    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public Level32RPB theLevel32RPB;
    public Image image;

    // Start is called before the first frame update
    void Start() {
        
    }

    // Update is called once per frame
    void Update() {
        // If no flag is set, both sprites keep whatever they showed before.
        if (theLevel32RPB.Coinx2Power == true) { 
            gameObject.GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel32RPB.ShieldPower == true) {
            gameObject.GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if(theLevel32RPB.GoldenShieldPower == true) {
            gameObject.GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
