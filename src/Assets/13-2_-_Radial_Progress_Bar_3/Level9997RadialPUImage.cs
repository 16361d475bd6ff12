/*
 * Swaps the power-up icon to match whichever flag the radial bar has set, checked in the same
 * order as the bar. The sprite is written both to this object's own Image and to the separately
 * linked image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level9997RadialPUImage : MonoBehaviour {

    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Level9997RPB theLevel9997RPB;
    public Image image;
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // With no flag set, neither image is touched, so the last icon stays.
        if (theLevel9997RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel9997RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel9997RPB.GoldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
        
    }
}
