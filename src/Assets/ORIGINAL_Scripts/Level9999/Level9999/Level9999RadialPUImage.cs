/*
 * Copies the active power-up icon onto this object's own Image and onto the assigned image every
 * frame. It follows Level9999RPB's flags in the same priority order, and with no flag set both
 * images keep their last sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level9999RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public Level9999RPB theLevel9999RPB;
    public Image image;
    void Start()
    {
    
    }

    void Update()
    {
       if(theLevel9999RPB.Coinx2Power==true)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }

       else if(theLevel9999RPB.ShieldPower==true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }

       else if(theLevel9999RPB.GoldenShieldPower==true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
