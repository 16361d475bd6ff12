/*
 * Each frame, shows the sprite for the first true power-up flag on theLevel9RPB, checked as
 * Coinx2Power, then ShieldPower, then GoldenShieldPower. The sprite is written to this object's
 * Image and to the assigned image. With no flag true, the last sprite stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level9RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;
    public Level9RPB theLevel9RPB;
    public Image image;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (theLevel9RPB.Coinx2Power)
        {
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }

        else if (theLevel9RPB.ShieldPower)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }

        else if (theLevel9RPB.GoldenShieldPower)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
