/*
 * Shows the current power-up's sprite on this object's Image and on image. Each frame the
 * Level4RPB flags are checked in the order Coinx2, Shield, GoldenShield, and the first true flag
 * wins. If none is true, the last sprite stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Level4RPB theLevel4RPB;
    public Image image;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        if (theLevel4RPB.Coinx2Power == true)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel4RPB.ShieldPower == true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if(theLevel4RPB.GoldenShieldPower == true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
