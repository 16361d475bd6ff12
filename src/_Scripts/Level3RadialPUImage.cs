/*
 * Each frame, copies the sprite for the active power-up flag on the linked Level3RPB onto this
 * object's Image and onto the assigned image field. When no flag is set, both keep their last
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level3RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public Level3RPB theLevel3RPB;

    public Image image;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The order sets priority: Coinx2Power beats ShieldPower, which beats goldenShieldPower,
        // when several are true at once.
        if(theLevel3RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel3RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel3RPB.goldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
