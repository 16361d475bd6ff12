/*
 * Each frame, this picks a sprite from the power-up flags on theLevel40RPB. It writes that sprite
 * both to this object's own Image and to the assigned image field, which may be a different Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level40RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Sprite ATKSword;

    public Level40RPB theLevel40RPB;
    public Image image;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The flags are checked in a fixed priority: Coinx2Power, ShieldPower, GoldenShieldPower,
        // then ATKPower. If none is set, both Images keep their last sprite.
        if(theLevel40RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if(theLevel40RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }

        else if (theLevel40RPB.GoldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
        else if (theLevel40RPB.ATKPower)
        {
            GetComponent<Image>().sprite = ATKSword;
            image.sprite = ATKSword;
        }
    }
}
