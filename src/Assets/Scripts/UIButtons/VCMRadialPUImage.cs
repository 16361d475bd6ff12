/*
 * Each frame, this shows the icon of whichever power-up is active on the linked VCMRPB. It checks
 * double-coin first, then ordinary shield, then golden shield, and writes the matching sprite to
 * this object's Image and to the assigned image. When no flag is set, both keep their last sprite.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class VCMRadialPUImage : MonoBehaviour
{
    public Sprite DoubleCoin;
    public Sprite GoldieShield;
    public Sprite OrdinaryShield;

    public VCMRPB theVCMRPB;
    public Image image;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(theVCMRPB.Coinx2Power == true)
        {
            // If image is this same component, it simply gets the same sprite twice.
            GetComponent<Image>().sprite = DoubleCoin;
            image.sprite = DoubleCoin;
        }
        else if(theVCMRPB.ShieldPower == true)
        {
            GetComponent<Image>().sprite = OrdinaryShield;
            image.sprite = OrdinaryShield;
        }
        else if(theVCMRPB.GoldenShieldPower == true)
        {
            GetComponent<Image>().sprite = GoldieShield;
            image.sprite = GoldieShield;
        }
    }
}
