/*
 * Shows the active power-up's sprite on two images. It picks the sprite from whichever Level6RPB
 * flag is set, checking the flags in the same order as that class so the icon matches its bar.
 */
using UnityEngine;

public class Level6RadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin, GoldieShield, OrdinaryShield;
    public Level6RPB theLevel6RPB;
    public UnityEngine.UI.Image image;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // When no flag is set, neither image's sprite is changed and the last icon stays.
        if (theLevel6RPB.Coinx2Power)
        {
            this.GetComponent<UnityEngine.UI.Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if (theLevel6RPB.ShieldPower)
        {
            this.GetComponent<UnityEngine.UI.Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if (theLevel6RPB.GoldenShieldPower)
        {
            this.GetComponent<UnityEngine.UI.Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
